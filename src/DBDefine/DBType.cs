/*
 * Engine codes 1 to 4; each Query_ class's GetFixedQuery dispatches on them.
 */
namespace DBManager.DBDefine
{
	public class DBType
	{
		public const byte DB_TYPE_MDB = 1;

		public const byte DB_TYPE_ORACLE = 2;

		public const byte DB_TYPE_MSSQL = 3;

		public const byte DB_TYPE_MYSQL = 4;
	}
}
