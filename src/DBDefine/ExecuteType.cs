/*
 * Integer codes 1 to 4 that name the kind of write to perform.
 */
namespace DBManager.DBDefine
{
	public class ExecuteType
	{
		public const int INSERT = 1;

		public const int UPDATE = 2;

		public const int DELETE = 3;

		public const int INSERT_OR_UPDATE = 4;
	}
}
