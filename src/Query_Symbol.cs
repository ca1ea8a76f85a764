/*
 * Builds SQL statement text for the NAME_SYMBOL table, writing its code and symbol columns.
 * GetFixedQuery chooses a builder by database type. GetQuery_MDB reads arrParam at fixed indexes,
 * converting each code with Convert.ToInt64 and quoting the symbol through EscapeSql.
 * GetContainDataQuery builds a select by code from a column-name map. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;


namespace DBManager
{
    public class Query_Symbol
    {

        /// <summary>
        /// These ids are sent as ints, so the order fixes them: SELECT_COUNT is 0, UPDATE_BY_CODE
        /// 3, INSERT 4 and DELETE_ALL 6.
        /// </summary>
        public enum QueryID
        {            
            SELECT_COUNT = 0,
            SELECT_DEFAULT, 
            
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL

        }

        /// <summary>
        /// Byte 1 to 4 picks GetQuery_MDB, GetQuery_Oracle, GetQuery_MsSQL or GetQuery_MySql, and
        /// any other value gives the empty string.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            switch (nDbType)
            {
                case 1:
                    strQuery = GetQuery_MDB(nQueryID, arrParam);
                    break;
                case 2:
                    strQuery = GetQuery_Oracle(nQueryID, arrParam);
                    break;
                case 3:
                    strQuery = GetQuery_MsSQL(nQueryID, arrParam);
                    break;
                case 4:
                    strQuery = GetQuery_MySql(nQueryID, arrParam);
                    break;
            }

            return strQuery;
        }

        /// <summary>
        /// Doubles single quotes so the symbol text stays inside its quoted literal, e.g. a'b
        /// becomes a''b. Non-strings are returned as they are.
        /// </summary>
        private static object EscapeSql(object value)
        {
            string text = value as string;
            if (text == null)
                return value;
            return text.Replace("'", "''");
        }

        #region MDB
        /// <summary>
        /// There is no cursor here, and each case reads fixed indexes. SELECT_DEFAULT has no case
        /// and returns the empty string.
        /// </summary>
        private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                #region Select_All
                case QueryID.SELECT_ALL:
                    strQuery = string.Format("Select * from {0} order by {1}", DBDefine.CTable.NAME_SYMBOL, ColumnName.Code);

                    break;
                #endregion

                #region Select_Count
                case QueryID.SELECT_COUNT:
                    strQuery = string.Format("Select count(*) From {0}", DBDefine.CTable.NAME_SYMBOL);

                    break;
                #endregion

                #region Update_By_Code
                case QueryID.UPDATE_BY_CODE:
                    // Update expects arrParam[0] as the symbol text, which is quoted and escaped,
                    // and arrParam[1] as the code. Convert.ToInt64 throws on a code that is not a
                    // whole number.
                    strQuery = string.Format("Update {0}  set {1}='{2}' where {3}={4}",
                                               DBDefine.CTable.NAME_SYMBOL, ColumnName.Symbol, EscapeSql(arrParam[0]), ColumnName.Code, Convert.ToInt64(arrParam[1]));
                    break;
                #endregion

                #region Insert
                case QueryID.INSERT:
                    // INSERT reverses the update's order: arrParam[0] is the code and arrParam[1]
                    // the symbol. Convert.ToInt64 rounds a fractional code to even, so 2.5 gives 2
                    // and 3.5 gives 4, and it throws InvalidCastException for DBNull.Value.
                    strQuery = string.Format("Insert into {0} ({1},{2}) Values ({3},'{4}')",
                                                    DBDefine.CTable.NAME_SYMBOL, ColumnName.Code, ColumnName.Symbol, Convert.ToInt64(arrParam[0]), EscapeSql(arrParam[1]));
                    break;
                #endregion

                #region DeleteCode
                case QueryID.DELETE_BY_CODE:
                    // The code in arrParam[0] goes through Convert.ToInt64. A value of 9 gives a
                    // where clause comparing the code with 9, and non-numeric text throws
                    // FormatException.
                    strQuery = string.Format("Delete from {0} where {1}={2}", DBDefine.CTable.NAME_SYMBOL, ColumnName.Code, Convert.ToInt64(arrParam[0]));
                    break;
                #endregion

                #region DeleteAll
                case QueryID.DELETE_ALL:
                    // arrParam is not read, so it may be empty.
                    strQuery = String.Format("Delete From {0}", DBDefine.CTable.NAME_SYMBOL);

                    break;
                #endregion
            }

            return strQuery;
        }
        #endregion

        #region Oracle
        private string GetQuery_Oracle(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
                    break;

                case QueryID.SELECT_ALL:                  
                    break;

                case QueryID.UPDATE_BY_CODE:
                    break;

                case QueryID.INSERT:
                    break;

                case QueryID.DELETE_BY_CODE:
                    break;
            }

            return strQuery;
        }
        #endregion

        #region MsSql
        private string GetQuery_MsSQL(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
                    break;

                case QueryID.SELECT_ALL:
                    break;

                case QueryID.UPDATE_BY_CODE:
                    break;

                case QueryID.INSERT:
                    break;

                case QueryID.DELETE_BY_CODE:
                    break;
            }

            return strQuery;
        }
        #endregion

        #region MySql
        private string GetQuery_MySql(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
                    break;

                case QueryID.SELECT_ALL:
                    break;

                case QueryID.UPDATE_BY_CODE:
                    break;

                case QueryID.INSERT:
                    break;

                case QueryID.DELETE_BY_CODE:
                    break;
            }

            return strQuery;
        }
        #endregion

        /// <summary>
        /// Only the ColumnName.Code entry is used. Convert.ToInt16 takes numeric text, rounds a
        /// double 2.5 to 2, gives 0 for null and throws OverflowException above 32767.
        /// </summary>
        public string GetContainDataQuery(Dictionary<string, object> mapData)
        { 
            string strQuery = "";

            short Code = 0;

            foreach (KeyValuePair<string, object> pair in mapData)
            {
                switch (pair.Key)
                {
                    case ColumnName.Code:
                        Code = Convert.ToInt16(pair.Value);
                        break;
                }
            }

            // A missing, zero or negative code returns the empty string. Otherwise the select
            // returns only the code column of the matching rows.
            if (Code > 0)
            {
                strQuery = string.Format("select {0} from {1} where {2}={3}",
                                        ColumnName.Code, DBDefine.CTable.NAME_SYMBOL,
                                        ColumnName.Code, Code);
            }

            return strQuery;
        }
    }
}
