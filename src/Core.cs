/*
 * Groups the column names of the discount, discount-key and item tables under Core. The two
 * discount groups are nested classes of string constants. The item names sit on one shared
 * read-only instance, so they are read as Core.PLU.DEPT_NO and not through a type.
 */
namespace DBManager
{
	public class Core
	{
		public class DISCOUNT
		{
			public const string DEPT_NO = "DeptNo";

			public const string PLU = "PluNo";

			public const string NAME1 = "PluName";

			public const string TYPE = "PluType";

			public const string DC_TYPE = "DCType";

			public const string Target1 = "Target1";

			public const string Value1 = "Value1";

			public const string Target2 = "Target2";

			public const string Value2 = "Value2";

			public const string BEGIN_DATE = "BeginDate";

			public const string END_DATE = "EndDate";

			public const string BEGIN_TIME = "BeginTime";

			public const string END_TIME = "EndTime";

			/// <summary>
			/// WDAY1 to WDAY7 run from Sunday to Saturday, so WDAY1 is Sunday, not Monday.
			/// </summary>
			public const string WDAY1 = "Sunday";

			public const string WDAY2 = "Monday";

			public const string WDAY3 = "Tuesday";

			public const string WDAY4 = "Wednesday";

			public const string WDAY5 = "Thursday";

			public const string WDAY6 = "Friday";

			public const string WDAY7 = "Saturday";

			public const string FSP = "FSP";
		}

		public class DISCOUNTKEY
		{
			public const string CODE = "Code";

			public const string RATE = "Rate";
		}

		/// <summary>
		/// A field, not a nested class, because the PLU table has a column member named PLU too.
		/// </summary>
		public static readonly PluColumns PLU = new PluColumns();

		public class PluColumns
		{
			/// <summary>
			/// These four carry the same text as DISCOUNT's DEPT_NO, PLU, NAME1 and TYPE, so both
			/// tables spell those columns alike.
			/// </summary>
			public readonly string DEPT_NO = "DeptNo";

			public readonly string PLU = "PluNo";

			public readonly string NAME1 = "PluName";

			public readonly string TYPE = "PluType";

			public readonly string UNIT_PRICE = "UnitPrice";

			public readonly string PIECES = "Pieces";
		}
	}
}
