/*
 * Holds the database table names as string constants, so query builders such as Query_Customer,
 * Query_CuttingHall, Query_GlobalDiscount and Query_Scanner refer to a table through a constant
 * instead of a literal. The builders interpolate these strings unquoted into SQL text, for example
 * "Select count(*) From TbCustomer". Each value must therefore be a bare table identifier that
 * exists in the target database.
 */
namespace DBManager.DBDefine
{
	/// <summary>
	/// Every member is a const, so its value is compiled into each calling assembly; a changed
	/// string takes effect in another assembly only after that assembly is rebuilt.
	/// </summary>
	public class CTable
	{
		public const string NAME_DB_INFO = "TbDbInfo";

		public const string NAME_TABLE_INFO = "TbTableInfo";

		public const string NAME_KEY = "TbKey";

		public const string NAME_PROPERTY = "TbProperty";

		public const string NAME_CHANGED_PROPERTY = "TbChangedProperty";

		public const string NAME_LABEL_INFO = "TbLabelInfo";

		/// <summary>
		/// The constant name and the table string need not match word for word: NAME_DEPART maps to
		/// TbDepartment and NAME_KTRACE_LOT to TbLotInfo, so go by the string when tracing which
		/// table a query touches.
		/// </summary>
		public const string NAME_DEPART = "TbDepartment";

		public const string NAME_PLU = "TbPlu";

		public const string NAME_GROUP = "TbGroup";

		public const string NAME_TAX = "TbTax";

		public const string NAME_SALEMSG = "TbSaleMsg";

		public const string NAME_DT_SALEMSG = "TbDtSaleMsg";

		public const string NAME_ORIGIN = "TbOrigin";

		public const string NAME_DT_ORIGIN = "TbDtOrigin";

		public const string NAME_BARCODE = "TbBarcode";

		public const string NAME_TARE = "TbTare";

		public const string NAME_SYMBOL = "TbSymbol";

		public const string NAME_INGREDIENT = "TbIngredient";

		public const string NAME_NUTRITION = "TbNutriFact";

		public const string NAME_DT_NUTRITION = "TbDtNutriFact";

		public const string NAME_PICTURE = "TbPicture";

		public const string NAME_TRACEABILITY = "TbTraceability";

		public const string NAME_COUNTRY = "TbCountry";

		public const string NAME_SLAUGHT = "TbSlaughterHouse";

		/// <summary>
		/// Query_CuttingHall reads and writes this table and stores a CountryCode on each row.
		/// </summary>
		public const string NAME_CUTTING = "TbCuttingHall";

		public const string NAME_KTRACE = "TbKrTraceability";

		public const string NAME_KTRACE_MOVE = "TbKrMoveInfo";

		public const string NAME_KTRACE_LOT = "TbLotInfo";

		public const string NAME_KTRACE_SLAUGHT = "TbKrSlaughterHouse";

		public const string NAME_KTRACE_USE = "TbKrUse";

		/// <summary>
		/// Query_Scanner targets this table and keys its update, delete and existence queries on
		/// Code.
		/// </summary>
		public const string NAME_SCANNER_MAP = "TbScannerMap";

		public const string NAME_DISCOUNT = "TbDiscount";

		public const string NAME_DISCOUNT_KEY = "TbDiscountKey";

		public const string NAME_STORE = "TbStore";

		public const string NAME_CURRENCY = "TbCurrency";

		public const string NAME_USER = "TbUser";

		public const string NAME_SCROLLMSG = "TbScrollMsg";

		public const string NAME_LABEL_CAPTION = "TbLabelCaption";

		/// <summary>
		/// Query_Customer builds its select, count, update, insert and delete text against this
		/// table.
		/// </summary>
		public const string NAME_CUSTOMER = "TbCustomer";

		public const string NAME_KTRACE_HARMFUL = "TbKrHarmful";

		public const string NAME_SCANNER_FORMAT = "TbScannerFormat";

		public const string NAME_KTRACE_PLU = "TbKrTracePLU";

		public const string NAME_KTRACE_GRADE = "TbKrGrade";

		public const string NAME_KTRACE_PART = "TbKrPart";

		public const string NAME_LABELBARCODE = "TbLabelBarcode";

		public const string NAME_SCALE = "TbScale";

		public const string NAME_CHANGE = "TbChange";

		public const string NAME_TRANSACTION = "TbTransaction";

		public const string NAME_TICKET = "TbTicket";

		public const string NAME_TRANSACTION_TEMP = "TbTransactionTemp";

		public const string NAME_REPORT_SCALE = "TbReportScale";

		public const string NAME_REPORT_CLERK = "TbReportClerk";

		public const string NAME_REPORT_PLU = "TbReportPlu";

		public const string NAME_REPORT_NONPLU = "TbReportNonplu";

		public const string NAME_REPORT_GROUP = "TbReportGroup";

		public const string NAME_REPORT_DEPART = "TbReportDept";

		public const string NAME_REPORT_HOURLY = "TbReportHourly";

		public const string NAME_REPORT_TAX = "TbReportTax";

		/// <summary>
		/// Query_GlobalDiscount keys its update and delete on DeptNo and PluNo here, but its
		/// existence check on PluType.
		/// </summary>
		public const string NAME_GLOBAL_DISCOUNT = "TbGlobalDiscount";

		public const string NAME_MOVIE = "TbMovie";

		public const string NAME_CONFIG_SCHEMA = "TbConfigSchema";

		public const string NAME_CONFIG_PROPERTY = "TbConfigProperty";

		public const string NAME_CONFIG_MENU = "TbConfigMenu";

		public const string NAME_CONFIG_CAPTION = "TbConfigCaption";

		public const string NAME_CONFIG_DEFAULT = "TbConfigDefault";

		public const string NAME_CATEGORYNAME = "TbCategoryName";

		public const string NAME_SLIDE_SHOW = "TbSlideShow";

		public const string NAME_DIRECT_NUTRITION = "TbDirectNutriFact";

		public const string NAME_LOGIN = "TbLogin";

		public const string NAME_MENU_USE_INFO = "TbMenuUseInfo";

		public const string NAME_TTF_FONT = "TbTTFFont";
	}
}
