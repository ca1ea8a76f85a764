/*
 * Integer status codes: 0 for fail, 1 for success, and 101 to 105 for connection and transaction
 * errors.
 */
namespace DBManager.DBDefine
{
	public class DbReturn
	{
		public const int FAIL = 0;

		public const int SUCCESS = 1;

		public const int ERROR_WRONG_CONNECT_INFO = 101;

		public const int ERROR_NOT_OPENED = 102;

		public const int ERROR_WRONG_INFO = 103;

		public const int ERROR_ALREADY_ON_TRANSACTION = 104;

		public const int ERROR_NOT_BEGIN_TRANSACTION = 105;
	}
}
