/*
 * Sets assembly-wide metadata and declares shared database definitions: string constants naming
 * properties, and plain holder classes for a live connection with its type codes and for OLE DB
 * and ODBC connection settings. The classes have only public fields and no behavior, so callers
 * fill in and read every value themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Reflection.Emit;
using System.Media;
using System.IO.Compression;
using System.Xml.Serialization;


[assembly: ReliabilityContract(Consistency.WillNotCorruptState, Cer.None)]
[assembly: CLSCompliant(false)]
[assembly: ComVisible(false)]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCopyright("Copyright © 2011 by Sample Author (author@mail.example)")]
[assembly: AssemblyProduct("DBManager")]
[assembly: AssemblyCompany("Sample Author (author@mail.example)")]
[assembly: AssemblyConfiguration("release")]
[assembly: AssemblyVersion("1.0.0.0")]
namespace DBManager
{
	namespace DBDefine
	{
		#region PropertyID
		/// <summary>
		/// Being const, these strings are copied into any assembly that references them, so
		/// changing a value requires rebuilding those callers.
		/// </summary>
		public static class PropertyID
		{
			public const String DB_VERSION = "DBVersion";
			public const String USE_LOGIN = "UseLogin";
		}
		#endregion
		#region ConnDBInfo
		public class ConnDBInfo
		{
			/// <summary>
			/// Typed as Object so any connection instance fits; readers must cast it back to the
			/// concrete type.
			/// </summary>
			public Object obConnection;
			/// <summary>
			/// Both type codes are bytes, so each holds 0 to 255.
			/// </summary>
			public byte nConnectionType;
			public byte nDbType;
		}
		#endregion
		#region ConnectInfo_OLEDB
		public class ConnectInfo_OLEDB
		{
			public String strProvider;
			public String strDataSource;
			public String strDBPassword;
			public String strUserID;
			public String strUserPassword;
			public String strInitCatalog;
			public String strDatabase;
			public String strInteSecurity;
		}
		#endregion
		#region ConnectInfo_ODBC
		public class ConnectInfo_ODBC
		{
			public String strDNS;
			public String strDriver;
			public String strDatabase;
			public String strDBQ;
			public String strUserID;
			public String strUserPassword;
			public String strServer;
		}
		#endregion
	}
}
