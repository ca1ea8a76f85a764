/*
 * Builds SQL command text for six code tables: TbKrGrade, TbKrPart, TbKrSlaughterHouse,
 * TbKrTraceability, TbKrUse and TbLabelCaption. There is one class per table, and all six have the
 * same shape. A caller casts an operation from the class's QueryID enum to int and passes it, with
 * a database-type byte and an ArrayList of values, to GetFixedQuery. GetFixedQuery hands the call
 * to a per-database builder, which formats the statement with string.Format. Quoted text values
 * pass through FormatText first, while unquoted numeric values are written exactly as given.
 * GetContainDataQuery separately builds a lookup by Code from a key/value map, and no class keeps
 * fields, so calls need no particular order.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace DBManager
{
    /// <summary>
    /// Statement builder for the TbKrGrade table, whose rows carry Code, GradeName and GradeOrder;
    /// Code is the key that every update, delete and lookup here filters on.
    /// </summary>
    public class Query_KGrade
    {
        /// <summary>
        /// Callers cast these to int. SELECT_COUNT is 0 and the rest follow in order:
        /// SELECT_DEFAULT 1, SELECT_ALL 2, UPDATE_BY_CODE 3, INSERT 4, DELETE_BY_CODE 5 and
        /// DELETE_ALL 6. Reordering members changes which statement an existing number selects.
        /// </summary>
        public enum QueryID : int
        {
            SELECT_COUNT					= 0,
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }

        /// <summary>
        /// Compares nDbType against the DBDefine.DBType values cast to byte; a type matching no
        /// case returns the string unchanged from its starting value. arrParam is passed along
        /// untouched, so its layout is fixed by the chosen QueryID, not by the database type.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch( nDbType)
            {
                /// Access 는 1로 설정해 주세요.
                case ((byte)DBDefine.DBType.DB_TYPE_MDB)	:
                    strQuery = GetQuery_MDB( nQueryID, arrParam);
                    break;
                /// Oracle... 
                case ((byte)DBDefine.DBType.DB_TYPE_ORACLE)	:
                    strQuery = GetQuery_Oracle(  nQueryID, arrParam);
                    break;
                /// MS Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MSSQL)	:
                    strQuery = GetQuery_MsSQL(  nQueryID, arrParam);
                    break;
                /// My Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MYSQL)	:
                    strQuery = GetQuery_MySql(  nQueryID, arrParam);
                    break;
            
            }	

            return strQuery;
        }

        /// <summary>
        /// Access builder. An ID with no case here falls through the switch and returns the
        /// starting string.
        /// </summary>
        private string GetQuery_MDB( int nQueryID, ArrayList arrParam)
        {
			string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_ALL)	:
					strQuery = string.Format( "Select * from {0} order by {1}", "TbKrGrade", "Code");
					break;
				case ((int)QueryID.SELECT_COUNT)	:
					strQuery = string.Format( "Select count(*) From {0}", "TbKrGrade");
					break;
				// UPDATE_BY_CODE reads [0] as the GradeName, [1] as the Code and [2] as the
				// GradeOrder. Example: {"A'1", 7, 2} gives Update TbKrGrade  set GradeName='A''1',
				// GradeOrder=2 where Code=7. Only the name is quoted, so Code and GradeOrder must
				// format as numbers.
				case ((int)QueryID.UPDATE_BY_CODE)	:
					strQuery = string.Format( "Update {0}  set {1}='{2}', {3}={4} where {5}={6}", "TbKrGrade", "GradeName", FormatText(arrParam[0]), "GradeOrder", arrParam[2], "Code", arrParam[1]);
					break;
				// INSERT uses a different order: [0] Code, [1] GradeName, [2] GradeOrder. So {7,
				// "Gold", 2} gives Insert into TbKrGrade (Code,GradeName,GradeOrder) Values
				// (7,'Gold',2). A list shorter than three makes the ArrayList indexer throw
				// ArgumentOutOfRangeException.
				case ((int)QueryID.INSERT)	:
					strQuery = string.Format( "Insert into {0} ({1},{2},{3}) Values ({4},'{5}',{6})", "TbKrGrade", "Code", "GradeName", "GradeOrder", arrParam[0],FormatText(arrParam[1]),arrParam[2] );
					break;
				// Reads only arrParam[0], as the Code of the row to remove.
				case ((int)QueryID.DELETE_BY_CODE)	:
					strQuery = string.Format( "Delete from {0} where {1}={2}", "TbKrGrade", "Code", arrParam[0]);
					break;
				// Removes every row in the table; arrParam is never read for this ID.
				case ((int)QueryID.DELETE_ALL)	:
					strQuery = string.Format( "Delete From {0}", "TbKrGrade");
					break;
            }

            return strQuery;
        }

       private string GetQuery_Oracle( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }

            return strQuery;
       }

       private string GetQuery_MsSQL( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       private string GetQuery_MySql( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       /// <summary>
       /// Builds an existence check for one Code taken from mapData. Keys other than "Code" are
       /// ignored, and a Dictionary holds each key at most once, so the assignment happens at most
       /// one time.
       /// </summary>
       public string GetContainDataQuery( Dictionary<string, object> mapData)
        {
            string strQuery = "";

			short nCode = 0;

			foreach (KeyValuePair<string, object> pair in mapData)
			{
				string strKey = pair.Key;
				switch( strKey)
                {
				    case "Code"			:
						// Convert.ToInt16 gives 0 for a null value and throws OverflowException
						// for values outside -32768 to 32767, so codes must fit a short.
						nCode = Convert.ToInt16(pair.Value);
                        break;
                }
			}

			// A missing, zero or negative Code returns the starting string instead of a query.
			// Example: {"Code": 12} gives select Code from TbKrGrade where Code=12.
			if(nCode > 0)
				strQuery = string.Format( "select {0} from {1} where {2}={3}", "Code", "TbKrGrade","Code", nCode);

            return strQuery;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, turning
        /// O'Neil into O''Neil. Every quoted value this class writes goes through here.
        /// </summary>
        private static string FormatText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }

    /// <summary>
    /// Builder for TbKrPart, whose rows have only Code and PartName, so its update and insert take
    /// two values where Query_KGrade takes three.
    /// </summary>
    public class Query_KPart
    {
        public enum QueryID : int
        {
            SELECT_COUNT					= 0,
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }

        /// <summary>
        /// The byte picks the per-database builder; the QueryID and list pass through unchanged.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch( nDbType)
            {
                /// Access 는 1로 설정해 주세요.
                case ((byte)DBDefine.DBType.DB_TYPE_MDB)	:
                    strQuery = GetQuery_MDB( nQueryID, arrParam);
                    break;
                /// Oracle... 
                case ((byte)DBDefine.DBType.DB_TYPE_ORACLE)	:
                    strQuery = GetQuery_Oracle(  nQueryID, arrParam);
                    break;
                /// MS Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MSSQL)	:
                    strQuery = GetQuery_MsSQL(  nQueryID, arrParam);
                    break;
                /// My Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MYSQL)	:
                    strQuery = GetQuery_MySql(  nQueryID, arrParam);
                    break;
            
            }	

            return strQuery;
        }

        /// <summary>
        /// Access builder for TbKrPart; any ID without a case returns the starting string.
        /// </summary>
        private string GetQuery_MDB( int nQueryID, ArrayList arrParam)
        {
			string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_ALL)	:
					strQuery = string.Format( "Select * from {0} order by {1}", "TbKrPart", "Code");
					break;
				case ((int)QueryID.SELECT_COUNT)	:
					strQuery = string.Format( "Select count(*) From {0}", "TbKrPart");
					break;
				// UPDATE_BY_CODE reads [0] as the new PartName and [1] as the Code: {"Loin", 4}
				// gives Update TbKrPart  set PartName='Loin' where Code=4.
				case ((int)QueryID.UPDATE_BY_CODE)	:
					strQuery = string.Format( "Update {0}  set {1}='{2}' where {3}={4}", "TbKrPart", "PartName", FormatText(arrParam[0]), "Code", arrParam[1]);
					break;
				// INSERT reverses that order, with [0] as the Code and [1] as the name: {4,
				// "Loin"} gives Insert into TbKrPart (Code,PartName) Values (4,'Loin').
				case ((int)QueryID.INSERT)	:
					strQuery = string.Format( "Insert into {0} ({1},{2}) Values ({3},'{4}')", "TbKrPart", "Code", "PartName", arrParam[0],FormatText(arrParam[1]) );
					break;
				// arrParam[0] is the Code, written unquoted.
				case ((int)QueryID.DELETE_BY_CODE)	:
					strQuery = string.Format( "Delete from {0} where {1}={2}", "TbKrPart", "Code", arrParam[0]);
					break;
				case ((int)QueryID.DELETE_ALL)	:
					strQuery = string.Format( "Delete From {0}", "TbKrPart");
					break;
            }

            return strQuery;
        }

       private string GetQuery_Oracle( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }

            return strQuery;
       }

       private string GetQuery_MsSQL( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       private string GetQuery_MySql( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       /// <summary>
       /// Looks only at the "Code" entry; a map without it, or with a Code of 0 or less, returns
       /// the starting string.
       /// </summary>
       public string GetContainDataQuery( Dictionary<string, object> mapData)
        {
            string strQuery = "";

			short nCode = 0;

			foreach (KeyValuePair<string, object> pair in mapData)
			{
				string strKey = pair.Key;
				switch( strKey)
                {
				    case "Code"			:
						// Values above 32767 throw OverflowException here rather than producing a
						// query.
						nCode = Convert.ToInt16(pair.Value);
                        break;
                }
			}

			// Example: {"Code": 3, "PartName": "x"} ignores PartName and gives select Code from
			// TbKrPart where Code=3.
			if(nCode > 0)
				strQuery = string.Format( "select {0} from {1} where {2}={3}", "Code", "TbKrPart","Code", nCode);

            return strQuery;
        }

        /// <summary>
        /// Escapes single quotes by doubling them, so Rib's becomes Rib''s inside the quoted
        /// literal.
        /// </summary>
        private static string FormatText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }

    /// <summary>
    /// Builder for TbKrSlaughterHouse, keyed by Code, with one text column, SlaughterHouseName.
    /// </summary>
    public class Query_KSlaught
    {
        public enum QueryID : int
        {
            SELECT_COUNT					= 0,
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }

        /// <summary>
        /// Routes to a per-database builder by the type byte; the list layout depends only on the
        /// QueryID.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch( nDbType)
            {
                /// Access 는 1로 설정해 주세요.
                case ((byte)DBDefine.DBType.DB_TYPE_MDB)	:
                    strQuery = GetQuery_MDB( nQueryID, arrParam);
                    break;
                /// Oracle... 
                case ((byte)DBDefine.DBType.DB_TYPE_ORACLE)	:
                    strQuery = GetQuery_Oracle(  nQueryID, arrParam);
                    break;
                /// MS Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MSSQL)	:
                    strQuery = GetQuery_MsSQL(  nQueryID, arrParam);
                    break;
                /// My Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MYSQL)	:
                    strQuery = GetQuery_MySql(  nQueryID, arrParam);
                    break;
            
            }	

            return strQuery;
        }

        /// <summary>
        /// Access builder; the statement shapes match the two-column layout of Query_KPart.
        /// </summary>
        private string GetQuery_MDB( int nQueryID, ArrayList arrParam)
        {
			string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_ALL)	:
					strQuery = string.Format( "Select * from {0} order by {1}", "TbKrSlaughterHouse", "Code");
					break;
				case ((int)QueryID.SELECT_COUNT)	:
					strQuery = string.Format( "Select count(*) From {0}", "TbKrSlaughterHouse");
					break;
				// UPDATE_BY_CODE expects {name, Code}: {"North", 11} gives Update
				// TbKrSlaughterHouse  set SlaughterHouseName='North' where Code=11.
				case ((int)QueryID.UPDATE_BY_CODE)	:
					strQuery = string.Format( "Update {0}  set {1}='{2}' where {3}={4}", "TbKrSlaughterHouse", "SlaughterHouseName", FormatText(arrParam[0]), "Code", arrParam[1]);
					break;
				// INSERT expects {Code, name}: {11, "North"} gives Insert into TbKrSlaughterHouse
				// (Code,SlaughterHouseName) Values (11,'North').
				case ((int)QueryID.INSERT)	:
					strQuery = string.Format( "Insert into {0} ({1},{2}) Values ({3},'{4}')", "TbKrSlaughterHouse", "Code", "SlaughterHouseName", arrParam[0],FormatText(arrParam[1]) );
					break;
				// Deletes the single row whose Code equals arrParam[0].
				case ((int)QueryID.DELETE_BY_CODE)	:
					strQuery = string.Format( "Delete from {0} where {1}={2}", "TbKrSlaughterHouse", "Code", arrParam[0]);
					break;
				case ((int)QueryID.DELETE_ALL)	:
					strQuery = string.Format( "Delete From {0}", "TbKrSlaughterHouse");
					break;
            }

            return strQuery;
        }

       private string GetQuery_Oracle( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }

            return strQuery;
       }

       private string GetQuery_MsSQL( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       private string GetQuery_MySql( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       /// <summary>
       /// Same Code-only lookup as the other classes, against TbKrSlaughterHouse; non-positive or
       /// absent codes return the starting string.
       /// </summary>
       public string GetContainDataQuery( Dictionary<string, object> mapData)
        {
            string strQuery = "";

			short nCode = 0;

			foreach (KeyValuePair<string, object> pair in mapData)
			{
				string strKey = pair.Key;
				switch( strKey)
                {
				    case "Code"			:
						// Convert.ToInt16 accepts strings such as "11" as well as numbers, and
						// throws FormatException for text that is not a number.
						nCode = Convert.ToInt16(pair.Value);
                        break;
                }
			}

			if(nCode > 0)
				strQuery = string.Format( "select {0} from {1} where {2}={3}", "Code", "TbKrSlaughterHouse","Code", nCode);

            return strQuery;
        }

        /// <summary>
        /// Doubles single quotes in the name before it is placed between quotes.
        /// </summary>
        private static string FormatText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }

    /// <summary>
    /// Builder for TbKrTraceability. Its rows have seven columns, one of which, SlaughtDate, can be
    /// written as SQL null.
    /// </summary>
    public class Query_KTraceability
    {
        public enum QueryID : int
        {
            SELECT_COUNT					= 0,
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }

        /// <summary>
        /// Chooses the per-database builder by the type byte; an unmatched byte returns the
        /// starting string.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch( nDbType)
            {
                /// Access 는 1로 설정해 주세요.
                case ((byte)DBDefine.DBType.DB_TYPE_MDB)	:
                    strQuery = GetQuery_MDB( nQueryID, arrParam);
                    break;
                /// Oracle... 
                case ((byte)DBDefine.DBType.DB_TYPE_ORACLE)	:
                    strQuery = GetQuery_Oracle(  nQueryID, arrParam);
                    break;
                /// MS Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MSSQL)	:
                    strQuery = GetQuery_MsSQL(  nQueryID, arrParam);
                    break;
                /// My Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MYSQL)	:
                    strQuery = GetQuery_MySql(  nQueryID, arrParam);
                    break;
            
            }	

            return strQuery;
        }

        private string GetQuery_MDB( int nQueryID, ArrayList arrParam)
        {
			string strQuery = "";
			// Running index into arrParam. Each nCount++ in a string.Format argument list reads
			// the current slot and then advances, and C# evaluates arguments left to right, so
			// slots are used in the order they are written.
			int nCount = 0;

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_ALL)	:
					strQuery = string.Format( "Select * from {0} order by {1}", "TbKrTraceability", "Code");
					break;
				case ((int)QueryID.SELECT_COUNT)	:
					strQuery = string.Format( "Select count(*) From {0}", "TbKrTraceability");
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					strQuery = string.Format( "Update {0} ", "TbKrTraceability");
					// UPDATE_BY_CODE layout, seven items: [0] TraceabilityId, [1] SlaughterHouse,
					// [2] SlaughtDate or DBNull.Value, [3] Grade, [4] Breed, [5] FarmAddress, [6]
					// Code.
					strQuery += string.Format( " Set {0}='{1}',{2}='{3}',", "TraceabilityId", FormatText(arrParam[nCount++]), "SlaughterHouse", FormatText(arrParam[nCount++]));
					// DBNull.Value in the date slot writes an unquoted null, clearing the column;
					// any other value is quoted. The comparison is by reference, which matches
					// because DBNull.Value is one shared instance, and a C# null takes the quoted
					// branch.
					if(arrParam[nCount] == DBNull.Value)
						strQuery += string.Format( " {0}=null,", "SlaughtDate");
					else
						strQuery += string.Format( " {0}='{1}',", "SlaughtDate", FormatText(arrParam[nCount]));
					// Neither branch advances the index, so this step moves past the date slot;
					// without it Grade would read the date value.
					nCount++;	
					// Grade is written unquoted and must format as a number; Breed and FarmAddress
					// are quoted and escaped.
					strQuery += string.Format( " {0}={1},{2}='{3}',{4}='{5}'", "Grade", arrParam[nCount++],  "Breed", FormatText(arrParam[nCount++]), "FarmAddress", FormatText(arrParam[nCount++]));
					// The last slot is the Code. Example: {"T1", "H1", DBNull.Value, 2, "B", "X",
					// 9} yields Set TraceabilityId='T1',SlaughterHouse='H1', SlaughtDate=null,
					// Grade=2,Breed='B',FarmAddress='X' Where Code=9.
					strQuery += string.Format( " Where {0}={1}", "Code", arrParam[nCount++]);
					break;
				case ((int)QueryID.INSERT)	:
					// INSERT layout differs from the update: [0] Code, [1] TraceabilityId, [2]
					// SlaughterHouse, [3] SlaughtDate or DBNull.Value, [4] Grade, [5] Breed, [6]
					// FarmAddress. The column list and the Values list are built separately and
					// must stay in the same order.
					strQuery = string.Format( "Insert into {0} ", "TbKrTraceability");
					strQuery += string.Format( " ({0},{1}, {2}, {3}, {4}, {5}, {6})", "Code", "TraceabilityId", "SlaughterHouse", "SlaughtDate", "Grade", "Breed", "FarmAddress");
					strQuery += string.Format( " Values ({0},'{1}', '{2}',", arrParam[nCount++], FormatText(arrParam[nCount++]), FormatText(arrParam[nCount++]) );
					// Same date rule as the update: DBNull.Value becomes a bare null, and anything
					// else becomes a quoted literal.
					if(arrParam[nCount] == DBNull.Value)
						strQuery += " null,";
					else
						strQuery += string.Format( " '{0}',", FormatText(arrParam[nCount]));
					// Steps past the date slot to Grade at index 4.
					nCount++;
					// Closes the Values list. Code at [0] and Grade at [4] are the only unquoted
					// values, so both must format as numbers.
					strQuery += string.Format( "  {0}, '{1}','{2}')", arrParam[nCount++], FormatText(arrParam[nCount++]), FormatText(arrParam[nCount++]));
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					// Uses arrParam[0] directly, not the running index.
					strQuery = string.Format( "Delete from {0} where {1}={2}", "TbKrTraceability", "Code", arrParam[0]);
					break;
				case ((int)QueryID.DELETE_ALL)	:
					strQuery = string.Format( "Delete From {0}", "TbKrTraceability");
					break;
            }

            return strQuery;
        }

       private string GetQuery_Oracle( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }

            return strQuery;
       }

       private string GetQuery_MsSQL( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       private string GetQuery_MySql( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       /// <summary>
       /// Builds the Code existence check for TbKrTraceability; only the "Code" entry of the map is
       /// read.
       /// </summary>
       public string GetContainDataQuery( Dictionary<string, object> mapData)
        {
            string strQuery = "";

			short nCode = 0;

			foreach (KeyValuePair<string, object> pair in mapData)
			{
				string strKey = pair.Key;
				switch( strKey)
                {
				    case "Code"			:
						nCode = Convert.ToInt16(pair.Value);
                        break;
                }
			}

			// Example: {"Code": 9} gives select Code from TbKrTraceability where Code=9, while
			// {"Code": 0} returns the starting string.
			if(nCode > 0)
				strQuery = string.Format( "select {0} from {1} where {2}={3}", "Code", "TbKrTraceability","Code", nCode);

            return strQuery;
        }

        /// <summary>
        /// Doubles single quotes in every quoted value, including the date text.
        /// </summary>
        private static string FormatText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }

    /// <summary>
    /// Builder for TbKrUse, keyed by Code, with one text column, UseName.
    /// </summary>
    public class Query_KUse
    {
        public enum QueryID : int
        {
            SELECT_COUNT					= 0,
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }

        /// <summary>
        /// The type byte selects the builder; arrParam reaches it unchanged.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch( nDbType)
            {
                /// Access 는 1로 설정해 주세요.
                case ((byte)DBDefine.DBType.DB_TYPE_MDB)	:
                    strQuery = GetQuery_MDB( nQueryID, arrParam);
                    break;
                /// Oracle... 
                case ((byte)DBDefine.DBType.DB_TYPE_ORACLE)	:
                    strQuery = GetQuery_Oracle(  nQueryID, arrParam);
                    break;
                /// MS Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MSSQL)	:
                    strQuery = GetQuery_MsSQL(  nQueryID, arrParam);
                    break;
                /// My Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MYSQL)	:
                    strQuery = GetQuery_MySql(  nQueryID, arrParam);
                    break;
            
            }	

            return strQuery;
        }

        /// <summary>
        /// Access builder for TbKrUse, using the same two-value layout as the part and
        /// slaughterhouse tables.
        /// </summary>
        private string GetQuery_MDB( int nQueryID, ArrayList arrParam)
        {
			string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_ALL)	:
					strQuery = string.Format( "Select * from {0} order by {1}", "TbKrUse", "Code");
					break;
				case ((int)QueryID.SELECT_COUNT)	:
					strQuery = string.Format( "Select count(*) From {0}", "TbKrUse");
					break;
				// UPDATE_BY_CODE takes {UseName, Code}: {"Retail", 2} gives Update TbKrUse  set
				// UseName='Retail' where Code=2.
				case ((int)QueryID.UPDATE_BY_CODE)	:
					strQuery = string.Format( "Update {0}  set {1}='{2}' where {3}={4}", "TbKrUse", "UseName", FormatText(arrParam[0]), "Code", arrParam[1]);
					break;
				// INSERT takes {Code, UseName}: {2, "Retail"} gives Insert into TbKrUse
				// (Code,UseName) Values (2,'Retail').
				case ((int)QueryID.INSERT)	:
					strQuery = string.Format( "Insert into {0} ({1},{2}) Values ({3},'{4}')", "TbKrUse", "Code", "UseName", arrParam[0],FormatText(arrParam[1]) );
					break;
				// arrParam[0] is the Code of the row to delete.
				case ((int)QueryID.DELETE_BY_CODE)	:
					strQuery = string.Format( "Delete from {0} where {1}={2}", "TbKrUse", "Code", arrParam[0]);
					break;
				case ((int)QueryID.DELETE_ALL)	:
					strQuery = string.Format( "Delete From {0}", "TbKrUse");
					break;
            }

            return strQuery;
        }

       private string GetQuery_Oracle( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }

            return strQuery;
       }

       private string GetQuery_MsSQL( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       private string GetQuery_MySql( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       /// <summary>
       /// Code-only existence check against TbKrUse; any other keys in mapData are skipped.
       /// </summary>
       public string GetContainDataQuery( Dictionary<string, object> mapData)
        {
            string strQuery = "";

			short nCode = 0;

			foreach (KeyValuePair<string, object> pair in mapData)
			{
				string strKey = pair.Key;
				switch( strKey)
                {
				    case "Code"			:
						nCode = Convert.ToInt16(pair.Value);
                        break;
                }
			}

			// A Code of 0 or less, or no "Code" key at all, returns the starting string, so
			// callers can treat that result as "nothing to check".
			if(nCode > 0)
				strQuery = string.Format( "select {0} from {1} where {2}={3}", "Code", "TbKrUse","Code", nCode);

            return strQuery;
        }

        /// <summary>
        /// Escapes single quotes in UseName by doubling them.
        /// </summary>
        private static string FormatText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }

    /// <summary>
    /// Builder for TbLabelCaption, which pairs a Code with a CaptionText.
    /// </summary>
    public class Query_LabelCaption
    {
        public enum QueryID : int
        {
            SELECT_COUNT					= 0,
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }

        /// <summary>
        /// Routes by database type; arrParam is passed on as received.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch( nDbType)
            {
                /// Access 는 1로 설정해 주세요.
                case ((byte)DBDefine.DBType.DB_TYPE_MDB)	:
                    strQuery = GetQuery_MDB( nQueryID, arrParam);
                    break;
                /// Oracle... 
                case ((byte)DBDefine.DBType.DB_TYPE_ORACLE)	:
                    strQuery = GetQuery_Oracle(  nQueryID, arrParam);
                    break;
                /// MS Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MSSQL)	:
                    strQuery = GetQuery_MsSQL(  nQueryID, arrParam);
                    break;
                /// My Sql
                case ((byte)DBDefine.DBType.DB_TYPE_MYSQL)	:
                    strQuery = GetQuery_MySql(  nQueryID, arrParam);
                    break;
            
            }	

            return strQuery;
        }

        /// <summary>
        /// Access builder for TbLabelCaption.
        /// </summary>
        private string GetQuery_MDB( int nQueryID, ArrayList arrParam)
        {
			string strQuery = "";
			// Index into arrParam, advanced by nCount++ in left-to-right argument order.
			int nCount = 0;

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_COUNT)		:
					strQuery = string.Format( "Select count(*) From {0}", "TbLabelCaption");
					break;
				case ((int)QueryID.SELECT_ALL)			:
					strQuery = string.Format( "Select * from {0} order by {1} ", "TbLabelCaption",  "Code");
					break;
				case ((int)QueryID.UPDATE_BY_CODE)		:
					// UPDATE_BY_CODE reads slot 0 as CaptionText and slot 1 as Code: {"Weight", 5}
					// gives Update TbLabelCaption  set CaptionText='Weight' where Code=5.
					strQuery = string.Format( "Update {0}  set {1}='{2}' where {3}={4}", "TbLabelCaption", "CaptionText", FormatText(arrParam[nCount++]), "Code",arrParam[nCount++]);
					break;
				case ((int)QueryID.INSERT)				:
					// INSERT reads slot 0 as Code and slot 1 as CaptionText: {5, "Weight"} gives
					// Insert into TbLabelCaption (Code,CaptionText) Values (5,'Weight').
					strQuery = string.Format( "Insert into {0} ({1},{2}) Values ({3},'{4}')", "TbLabelCaption", "Code", "CaptionText",  arrParam[nCount++], FormatText(arrParam[nCount++]));
					break;
				case ((int)QueryID.DELETE_BY_CODE)		:
					// Deletes by the Code in arrParam[0].
					strQuery = string.Format( "Delete from {0} where {1}={2}", "TbLabelCaption", "Code", arrParam[0]);
					break;
				case ((int)QueryID.DELETE_ALL)			:
					strQuery = string.Format( "Delete From {0}", "TbLabelCaption");
					break;
            }

            return strQuery;
        }

       private string GetQuery_Oracle( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }

            return strQuery;
       }

       private string GetQuery_MsSQL( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       private string GetQuery_MySql( int nQueryID, ArrayList arrParam)
       {
            string strQuery = "";

            switch( nQueryID)
            {
				case ((int)QueryID.SELECT_DEFAULT)	:
					break;
				case ((int)QueryID.SELECT_ALL)	:
					break;
				case ((int)QueryID.UPDATE_BY_CODE)	:
					break;
				case ((int)QueryID.INSERT)	:
					break;
				case ((int)QueryID.DELETE_BY_CODE)	:
					break;
            }
        
            return strQuery;
       }

       /// <summary>
       /// Builds the Code existence check for TbLabelCaption from the map's "Code" entry.
       /// </summary>
       public string GetContainDataQuery( Dictionary<string, object> mapData)
        {
            string strQuery = "";

			short nCode = 0;

			foreach (KeyValuePair<string, object> pair in mapData)
			{
				string strKey = pair.Key;
				switch( strKey)
                {
				    case "Code"			:
						nCode = Convert.ToInt16(pair.Value);
                        break;
                }
			}

			// Example: {"Code": 5} gives select Code from TbLabelCaption where Code=5; codes of 0
			// or less give no query.
			if(nCode > 0)
				strQuery = string.Format( "select {0} from {1} where {2}={3}", "Code", "TbLabelCaption","Code", nCode);

            return strQuery;
        }

        /// <summary>
        /// Doubles single quotes so a caption such as Farmer's reaches the database intact as
        /// Farmer''s within its literal.
        /// </summary>
        private static string FormatText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        
    }
}
