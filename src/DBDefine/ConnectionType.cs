/*
 * Byte codes that select the connection kind: 1 for OLE DB, 2 for ODBC.
 */
namespace DBManager.DBDefine
{
	public class ConnectionType
	{
		public const byte CONNECTION_OLEDB = 1;

		public const byte CONNECTION_ODBC = 2;
	}
}
