/*
 * Builds SQL statement text for the NAME_STORE table. GetFixedQuery chooses a builder by database
 * type, and GetQuery_MDB maps each QueryID to one statement. It reads store name, telephone and
 * description from arrParam as quoted, escaped text and prints the code as given.
 * GetContainDataQuery builds a select by code from a column-name map. Nothing is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;


namespace DBManager
{
    public class Query_Store
    {

        /// <summary>
        /// These ids are passed in as ints, so SELECT_COUNT stays 0 and INSERT 4, and reordering
        /// the members changes what each caller's number means.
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
        /// Doubles single quotes inside text, e.g. can't becomes can''t. Non-strings pass through,
        /// so DBNull.Value prints as an empty string once formatted.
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
        /// count steps through arrParam for the update and the insert. SELECT_DEFAULT has no case
        /// and returns the empty string.
        /// </summary>
        private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            int count = 0;

            switch ((QueryID)nQueryID)
            {
                #region Select_Count
                case QueryID.SELECT_COUNT:
                    strQuery = string.Format("Select count(*) From {0}", DBDefine.CTable.NAME_STORE);

                    break;
                #endregion

                #region Select_All
                case QueryID.SELECT_ALL:
                    strQuery = string.Format("Select * from {0} order by {1} ", DBDefine.CTable.NAME_STORE, ColumnName.Code);

                    break;
                #endregion

                #region Update_By_Code
                case QueryID.UPDATE_BY_CODE:
                    // UPDATE_BY_CODE reads four values: 0 StoreName, 1 Telephone and 2
                    // Description, each quoted and escaped, and 3 the code, printed unquoted
                    // through its own ToString with no numeric conversion. A DBNull text value
                    // becomes '' because DBNull prints as empty, so this statement cannot set a
                    // column to null.
                    strQuery = string.Format("Update {0}  set {1}='{2}',{3}='{4}',{5}='{6}' where {7}={8}",
                                               DBDefine.CTable.NAME_STORE, ColumnName.StoreName, EscapeSql(arrParam[   count]), ColumnName.Telephone, 
                                               EscapeSql(arrParam[(++count)]), ColumnName.Description, EscapeSql(arrParam[(++count)]), ColumnName.Code, arrParam[(++count)]);
                    break;
                #endregion

                #region Insert
                case QueryID.INSERT:
                    // INSERT reads the code first at index 0, printed unquoted as given, then
                    // StoreName, Telephone and Description at 1 to 3, quoted and escaped. The
                    // value order must follow the column list in the same format string.
                    strQuery = string.Format("Insert into {0} ({1},{2},{3},{4}) Values ({5},'{6}','{7}','{8}')",
                                                    DBDefine.CTable.NAME_STORE, ColumnName.Code,ColumnName.StoreName, ColumnName.Telephone,  ColumnName.Description,    
                                                                                arrParam[   count], EscapeSql(arrParam[(++count)]), EscapeSql(arrParam[(++count)]), EscapeSql(arrParam[(++count)]));
                    break;
                #endregion

                #region DeleteCode
                case QueryID.DELETE_BY_CODE:
                    // arrParam[0] is printed as given, so 4 gives a where clause comparing the
                    // code with 4.
                    strQuery = string.Format("Delete from {0} where {1}={2}", DBDefine.CTable.NAME_STORE, ColumnName.Code, arrParam[0]);
                    break;
                #endregion

                #region DeleteAll
                case QueryID.DELETE_ALL:
                    strQuery = String.Format("Delete From {0}", DBDefine.CTable.NAME_STORE);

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
        /// Only the ColumnName.Code entry counts. Convert.ToInt16 turns text such as 5 into 5,
        /// rounds a double 2.5 to 2, returns 0 for null and throws OverflowException above 32767.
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

            // A missing, zero or negative code returns the empty string. Otherwise only the code
            // column of the matching row is selected.
            if (Code > 0)
            {
                strQuery = string.Format("select {0} from {1} where {2}={3}",
                                        ColumnName.Code, DBDefine.CTable.NAME_STORE,
                                        ColumnName.Code, Code);
            }

            return strQuery;
        }
    }
}
