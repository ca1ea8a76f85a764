/*
 * Holds column-name strings as compile-time constants, each equal to its own identifier. The
 * weekday, date and time names carry the same text as the matching constants in Core.DISCOUNT.
 */
namespace DBManager
{
	public class ColumnName
	{
		public const string Code = "Code";

		public const string Message = "Message";

		public const string Speed = "Speed";

		public const string BlinkCount = "BlinkCount";

		public const string Effect = "Effect";

		public const string FontSize = "FontSize";

		public const string PictureCode = "PictureCode";

		public const string UseFlag = "UseFlag";

		public const string DateSetting = "DateSetting";

		/// <summary>
		/// In the scroll-message and slide-show SQL that the tests expect, the columns Sunday
		/// through Saturday hold 1 or 0.
		/// </summary>
		public const string Sunday = "Sunday";

		public const string Monday = "Monday";

		public const string Tuesday = "Tuesday";

		public const string Wednesday = "Wednesday";

		public const string Thursday = "Thursday";

		public const string Friday = "Friday";

		public const string Saturday = "Saturday";

		/// <summary>
		/// In the test SQL, BeginDate to EndTime appear quoted, as '2026-12-01' or '08:00', or as a
		/// bare null when the value is DBNull.
		/// </summary>
		public const string BeginDate = "BeginDate";

		public const string EndDate = "EndDate";

		public const string BeginTime = "BeginTime";

		public const string EndTime = "EndTime";

		public const string File = "File";

		public const string DateHour = "DateHour";

		public const string DateMinute = "DateMinute";

		public const string DateSecond = "DateSecond";

		public const string StoreName = "StoreName";

		public const string Telephone = "Telephone";

		public const string Description = "Description";

		public const string Symbol = "Symbol";
	}
}
