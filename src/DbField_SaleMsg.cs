/*
 * Two column-name constants for the sale-message table: its key and its text.
 */
namespace DBManager
{
	public class DbField_SaleMsg
	{
		public const string SALEMSG_CODE = "Code";

		public const string SALEMSG_TEXT = "SaleMsgText";
	}
}
