/*
 * Assigns integer menu codes in blocks of 1000 above a base of 1000000. Each section has an
 * offset, and each of its items is that offset plus a running index that starts at 1.
 */
namespace DBManager.DBDefine
{
	public class MenuCode
	{
		public const int OFFSET_CODE = 1000000;

		/// <summary>
		/// Section offsets step by 1000, so a section can hold items 1 to 999 before its codes run
		/// into the next offset.
		/// </summary>
		public const int OFFSET_PLU = 1001000;

		public const int OFFSET_PLUDATA = 1002000;

		public const int OFFSET_STORE = 1003000;

		public const int OFFSET_REPORT = 1004000;

		public const int OFFSET_CONFIG = 1005000;

		public const int OFFSET_SCALE = 1006000;

		/// <summary>
		/// PLU and REPORT equal their section offsets, so each names a whole section that has no
		/// numbered items.
		/// </summary>
		public const int PLU = 1001000;

		public const int PLUDATA_DISCOUNT = 1002001;

		public const int PLUDATA_DEPT = 1002002;

		public const int PLUDATA_GROUP = 1002003;

		public const int PLUDATA_ORIGIN = 1002004;

		public const int PLUDATA_NUTRITION = 1002005;

		public const int PLUDATA_INGREDIENT = 1002006;

		/// <summary>
		/// Worked example: PLUDATA_TAX is OFFSET_PLUDATA 1002000 plus index 7, giving 1002007; the
		/// next PLU-data item after TTF_FONT would take 1002026.
		/// </summary>
		public const int PLUDATA_TAX = 1002007;

		public const int PLUDATA_TARE = 1002008;

		public const int PLUDATA_SALEMSG = 1002009;

		public const int PLUDATA_BARCODE = 1002010;

		public const int PLUDATA_TRACEABILITY = 1002011;

		public const int PLUDATA_COUNTRY = 1002012;

		public const int PLUDATA_SLAUGHTER = 1002013;

		public const int PLUDATA_CUTTINGHALL = 1002014;

		public const int PLUDATA_KTRACEABILITY = 1002015;

		public const int PLUDATA_KTRACE_SLAUGHTER = 1002016;

		public const int PLUDATA_KTRACE_USE = 1002017;

		public const int PLUDATA_KTRACE_PART = 1002018;

		public const int PLUDATA_KTRACE_GRADE = 1002019;

		public const int PLUDATA_KTRACE_HARMFUL = 1002020;

		public const int PLUDATA_SYMBOL = 1002021;

		public const int PLUDATA_GLOBAL_DISCOUNT = 1002022;

		public const int PLUDATA_DISCOUNT_KEY = 1002023;

		public const int PLUDATA_DIRECT_NUTRITION = 1002024;

		public const int PLUDATA_TTF_FONT = 1002025;

		/// <summary>
		/// SCALE_SCALE is OFFSET_SCALE plus 1.
		/// </summary>
		public const int SCALE_SCALE = 1006001;

		public const int REPORT = 1004000;

		public const int STORE_STORE = 1003001;

		public const int STORE_USER = 1003002;

		public const int STORE_CUSTOMER = 1003003;

		public const int STORE_SCROLLMSG = 1003004;

		public const int STORE_SCANNERMAP = 1003005;

		public const int STORE_MOVIE = 1003006;

		public const int STORE_LABELCAPTION = 1003007;

		public const int STORE_CATEGORYNAME = 1003008;

		public const int STORE_SLIDE_SHOW = 1003009;
	}
}
