/*
 * Builds SQL statement text for the NAME_SLIDE_SHOW table and owns SqlNumber, the numeric
 * formatter that Query_ScrollMsg also calls. GetFixedQuery chooses a builder by database type.
 * GetQuery_MDB maps each QueryID to one statement, reading arrParam by position with a shared
 * cursor; it quotes File and the date and time slots through EscapeSql and writes the rest through
 * SqlNumber. GetContainDataQuery builds a select by code from a column-name map. No state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Globalization;


namespace DBManager
{
    public class Query_SlideShow
    {

        /// <summary>
        /// Ids arrive as ints, so the order is fixed from 0 for SELECT_COUNT up to 6 for
        /// DELETE_ALL, the same numbering the other query classes use.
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
        /// nDbType 1 to 4 selects GetQuery_MDB, GetQuery_Oracle, GetQuery_MsSQL or GetQuery_MySql.
        /// Any other value returns the empty string without reading arrParam.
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
        /// Doubles single quotes, so can't becomes can''t inside a quoted literal. Non-strings pass
        /// through for string.Format to print.
        /// </summary>
        private static object EscapeSql(object value)
        {
            string text = value as string;
            if (text == null)
                return value;
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Writes a value for an unquoted numeric slot. DBNull.Value becomes null, a bool (or the
        /// text true or false) becomes True or False, and a number is written in the invariant
        /// culture. Text that is not a number throws FormatException, so it never reaches the SQL.
        /// </summary>
        internal static string SqlNumber(object value)
        {
            // DBNull is handled first because Convert.ToDecimal would throw InvalidCastException
            // on it.
            if (value == DBNull.Value)
                return "null";
            bool b;
            // Convert.ToString lets the texts true and false, in any letter case, count as
            // booleans, so TRUE gives True. The values 1 and 0 fail TryParse and fall through to
            // the number path.
            if (value is bool || bool.TryParse(Convert.ToString(value), out b))
                return Convert.ToBoolean(value).ToString();
            // The invariant culture keeps the decimal point a dot whatever the machine's culture.
            // The text 2.50 prints as 2.50 because decimal keeps its scale, the int 3 prints as 3,
            // and null converts to 0. A double beyond decimal's range throws OverflowException.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        #region MDB
        /// <summary>
        /// count is the cursor into arrParam for UPDATE_BY_CODE and INSERT. Each ++count takes the
        /// next slot, so the read order below is the list layout callers must supply. Ids without a
        /// case here, such as SELECT_DEFAULT, return the empty string.
        /// </summary>
        private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            int count = 0;

            switch ((QueryID)nQueryID)
            {
                #region Select_Count
                case QueryID.SELECT_COUNT:
                    strQuery = string.Format("Select count(*) From {0}", DBDefine.CTable.NAME_SLIDE_SHOW);

                    break;
                #endregion

                #region Select_All
                case QueryID.SELECT_ALL:
                    strQuery = string.Format("Select * from {0} order by {1}", DBDefine.CTable.NAME_SLIDE_SHOW, ColumnName.Code);

                    break;
                #endregion

                #region Update_By_Code
                // UPDATE_BY_CODE reads 18 values: 0 File, which is quoted, 1 to 3 DateHour,
                // DateMinute and DateSecond, 4 UseFlag, 5 DateSetting, 6 to 12 Sunday through
                // Saturday, 13 to 16 BeginDate, EndDate, BeginTime and EndTime, and 17 the code.
                // Format evaluates its arguments left to right, which is what makes the
                // pre-increments walk the list in order.
                case QueryID.UPDATE_BY_CODE:
                    strQuery = string.Format("Update {0} ", DBDefine.CTable.NAME_SLIDE_SHOW);
                    strQuery += String.Format(" Set {0}='{1}',{2}={3},{4}={5},{6}={7},{8}={9},{10}={11},{12}={13},{14}={15},",
                                                    ColumnName.File, EscapeSql(arrParam[count]),
                                                    ColumnName.DateHour, SqlNumber(arrParam[++count]),
                                                    ColumnName.DateMinute, SqlNumber(arrParam[++count]),
                                                    ColumnName.DateSecond, SqlNumber(arrParam[++count]),
                                                    ColumnName.UseFlag, SqlNumber(arrParam[++count]),
                                                    ColumnName.DateSetting, SqlNumber(arrParam[++count]),
                                                    ColumnName.Sunday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Monday, SqlNumber(arrParam[++count]));
                    // Indexes 8 to 12 are Tuesday through Saturday, and the comma at the end
                    // separates them from the date and time assignments.
                    strQuery += String.Format(" {0}={1},{2}={3},{4}={5},{6}={7},{8}={9},",
                                                    ColumnName.Tuesday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Wednesday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Thursday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Friday, SqlNumber(arrParam[++count]),                                                    
                                                    ColumnName.Saturday, SqlNumber(arrParam[++count]));
                    // Each date or time slot writes an unquoted null when it is the DBNull.Value
                    // singleton and a quoted, escaped value otherwise. A C# null takes the quoted
                    // branch and becomes an empty string.
                    if (arrParam[++count] == DBNull.Value)
                        strQuery += string.Format(" {0}=null,", ColumnName.BeginDate);
                    else
                        strQuery += string.Format(" {0}='{1}',", ColumnName.BeginDate, EscapeSql(arrParam[count]));

                    if (arrParam[++count] == DBNull.Value)
                        strQuery += string.Format(" {0}=null,", ColumnName.EndDate);
                    else
                        strQuery += string.Format(" {0}='{1}',", ColumnName.EndDate, EscapeSql(arrParam[count]));

                    if (arrParam[++count] == DBNull.Value)
                        strQuery += string.Format(" {0}=null,", ColumnName.BeginTime);
                    else
                        strQuery += string.Format(" {0}='{1}',", ColumnName.BeginTime, EscapeSql(arrParam[count]));

                    // EndTime, at index 16, is the last assignment and carries no comma before the
                    // where clause.
                    if (arrParam[++count] == DBNull.Value)
                        strQuery += string.Format(" {0}=null", ColumnName.EndTime);
                    else
                        strQuery += string.Format(" {0}='{1}'", ColumnName.EndTime, EscapeSql(arrParam[count]));

                    // Index 17 is the code, so 12 gives a where clause comparing the code column
                    // with 12. DBNull writes =null and so updates no row.
                    strQuery += string.Format(" where {0}={1}", ColumnName.Code, SqlNumber(arrParam[++count]));

                    break;
                #endregion

                #region Insert
                // INSERT reads 18 values with the code first, unlike the update, which reads it
                // last: 0 Code, 1 File, 2 to 13 the numeric columns in column-list order, and 14
                // to 17 the date and time columns. The value list pairs with the column list by
                // position.
                case QueryID.INSERT:
                    strQuery = string.Format("Insert into {0} ", DBDefine.CTable.NAME_SLIDE_SHOW);
                    strQuery += string.Format("({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15}, {16}, {17})",
                                                    ColumnName.Code, ColumnName.File, ColumnName.DateHour, ColumnName.DateMinute, ColumnName.DateSecond,
                                                    ColumnName.UseFlag, ColumnName.DateSetting, ColumnName.Sunday, ColumnName.Monday,
                                                    ColumnName.Tuesday, ColumnName.Wednesday, ColumnName.Thursday, ColumnName.Friday, ColumnName.Saturday,
                                                    ColumnName.BeginDate, ColumnName.EndDate, ColumnName.BeginTime, ColumnName.EndTime);
                    // These 14 arguments read indexes 0 to 13 left to right, and only File, at
                    // index 1, is quoted.
                    strQuery += string.Format(" Values ({0}, '{1}', {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13},",
                                                    SqlNumber(arrParam[count]), EscapeSql(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), 
                                                    SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]),
                                                    SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]));

                    // Indexes 14 to 16 each append a bare null for DBNull or a quoted, escaped
                    // value, each with its trailing comma.
                    if (arrParam[++count] == DBNull.Value)
                        strQuery += " null,";
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[count]));

                    if (arrParam[++count] == DBNull.Value)
                        strQuery += " null,";
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[count]));

                    if (arrParam[++count] == DBNull.Value)
                        strQuery += " null,";
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[count]));

                    // Index 17 is last and closes the Values list with a parenthesis instead of a
                    // comma.
                    if (arrParam[++count] == DBNull.Value)
                        strQuery += " null)";
                    else
                        strQuery += string.Format(" '{0}')", EscapeSql(arrParam[count]));
                    
                            break;
                #endregion

                #region DeleteCode
                case QueryID.DELETE_BY_CODE:
                    // Only arrParam[0] is read. A value of 7 targets code 7, and non-numeric text
                    // throws FormatException from SqlNumber.
                    strQuery = string.Format("Delete from {0} where {1}={2}", DBDefine.CTable.NAME_SLIDE_SHOW, ColumnName.Code, SqlNumber(arrParam[0]));

                    break;
                #endregion

                #region DeleteAll
                case QueryID.DELETE_ALL:
                    // arrParam is not read, so it may be empty.
                    strQuery = String.Format("Delete From {0}", DBDefine.CTable.NAME_SLIDE_SHOW);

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
        /// Only the value under the ColumnName.Code key is used, through Convert.ToInt16. Numeric
        /// text such as 5 works, a double 2.5 rounds to 2, values above 32767 throw
        /// OverflowException, and null becomes 0.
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
            // returns only the code column, so a result row means a record with that code exists.
            if (Code > 0)
            { 
                strQuery = string.Format("select {0} from {1} where {2}={3}",
                                        ColumnName.Code, DBDefine.CTable.NAME_SLIDE_SHOW,
                                        ColumnName.Code, Code);
            }

            return strQuery;
        }
    }
}
