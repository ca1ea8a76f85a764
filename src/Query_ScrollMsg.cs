/*
 * Builds SQL statement text for the NAME_SCROLLMSG table. GetFixedQuery chooses a builder by
 * database type, and GetQuery_MDB turns a QueryID into one statement by reading arrParam by
 * position, quoting text through EscapeSql and writing numeric slots through SqlNumber, which
 * hands off to Query_SlideShow. GetContainDataQuery instead builds a select by code from a
 * column-name map. The class holds no fields, so each call depends only on its arguments and
 * returns a new string, which is empty when no case applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;


namespace DBManager
{
    public class Query_ScrollMsg
    {

        /// <summary>
        /// Callers pass these ids as plain ints that are cast back here, so the numbering is part
        /// of the contract. SELECT_COUNT is 0 and the rest count up, which makes UPDATE_BY_CODE 3,
        /// INSERT 4 and DELETE_ALL 6. Inserting a member in the middle shifts every later id.
        /// </summary>
        public enum QueryID
        {
            SELECT_COUNT = 0,
            /// <summary>
            /// SELECT_DEFAULT (1) has no case in GetQuery_MDB, so a request for it returns the
            /// empty string.
            /// </summary>
            SELECT_DEFAULT,

            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL

        }

        /// <summary>
        /// Dispatches on nDbType: 1 goes to GetQuery_MDB, 2 to GetQuery_Oracle, 3 to GetQuery_MsSQL
        /// and 4 to GetQuery_MySql, and any other byte returns the empty string. arrParam is passed
        /// on as given, so its layout must match what the chosen builder reads for nQueryID.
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
        /// Doubles every single quote so a string can sit between quotes in the SQL, e.g. can't
        /// becomes can''t. A non-string, including DBNull.Value, comes back unchanged and is
        /// printed by string.Format through its ToString, and null prints as nothing.
        /// </summary>
        private static object EscapeSql(object value)
        {
            string text = value as string;
            if (text == null)
                return value;
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Writes a value for an unquoted numeric slot through Query_SlideShow.SqlNumber: DBNull
        /// becomes null, and text that is not a number throws FormatException.
        /// </summary>
        private static string SqlNumber(object value)
        {
            return Query_SlideShow.SqlNumber(value);
        }

        #region MDB
        /// <summary>
        /// count is the cursor into arrParam shared by the UPDATE_BY_CODE and INSERT cases. Each
        /// ++count moves one slot on, so the order of the reads below defines the list layout
        /// callers must build. A list shorter than a case needs throws ArgumentOutOfRangeException
        /// at the first missing index.
        /// </summary>
        private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            int count = 0;

            switch ((QueryID)nQueryID)
            {
                #region Select_Count
                case QueryID.SELECT_COUNT:
                    strQuery = string.Format("Select count(*) From {0}", DBDefine.CTable.NAME_SCROLLMSG);

                    break;
                #endregion

                #region Select_All
                case QueryID.SELECT_ALL:
                    // Rows are returned sorted by the code column.
                    strQuery = string.Format("Select * from {0} order by {1}", DBDefine.CTable.NAME_SCROLLMSG, ColumnName.Code);

                    break;
                #endregion

                #region Update_By_Code
                // UPDATE_BY_CODE reads 20 values: 0 Message, 1 Speed, 2 BlinkCount, 3 Effect, 4
                // FontSize, 5 PictureCode, 6 UseFlag, 7 DateSetting, 8 to 14 Sunday through
                // Saturday, 15 to 18 BeginDate, EndDate, BeginTime and EndTime, and 19 the code
                // for the where clause.
                case QueryID.UPDATE_BY_CODE:
                    strQuery = string.Format("Update {0} ", DBDefine.CTable.NAME_SCROLLMSG);
                    // Format arguments are evaluated left to right, so the pre-increments read
                    // indexes 0 to 9 in order. Only Message is quoted and escaped; the other
                    // values are written through SqlNumber.
                    strQuery += String.Format(" Set {0}='{1}',{2}={3},{4}={5},{6}={7},{8}={9},{10}={11},{12}={13},{14}={15},{16}={17},{18}={19},",
                                                    ColumnName.Message, EscapeSql(arrParam[count]),
                                                    ColumnName.Speed, SqlNumber(arrParam[++count]),
                                                    ColumnName.BlinkCount, SqlNumber(arrParam[++count]),
                                                    ColumnName.Effect, SqlNumber(arrParam[++count]),
                                                    ColumnName.FontSize, SqlNumber(arrParam[++count]),
                                                    ColumnName.PictureCode, SqlNumber(arrParam[++count]),
                                                    ColumnName.UseFlag, SqlNumber(arrParam[++count]),
                                                    ColumnName.DateSetting, SqlNumber(arrParam[++count]),
                                                    ColumnName.Sunday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Monday, SqlNumber(arrParam[++count]));
                    // Indexes 10 to 14 cover Tuesday through Saturday, and the trailing comma is
                    // needed because the date and time assignments follow.
                    strQuery += String.Format(" {0}={1},{2}={3},{4}={5},{6}={7},{8}={9},",
                                                    ColumnName.Tuesday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Wednesday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Thursday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Friday, SqlNumber(arrParam[++count]),
                                                    ColumnName.Saturday, SqlNumber(arrParam[++count]));
                    // The date and time slots are compared by reference with the DBNull.Value
                    // singleton. DBNull writes an unquoted null, and any other value is written
                    // quoted and escaped as text, so a plain C# null becomes an empty quoted
                    // string, not null.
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

                    // EndTime is the last assignment, so it has no trailing comma, and the where
                    // clause is appended next.
                    if (arrParam[++count] == DBNull.Value)
                        strQuery += string.Format(" {0}=null", ColumnName.EndTime);
                    else
                        strQuery += string.Format(" {0}='{1}'", ColumnName.EndTime, EscapeSql(arrParam[count]));

                    // Index 19 is the code, so a value of 12 gives a where clause comparing the
                    // code column with 12. A DBNull code writes =null, which matches no row under
                    // SQL null comparison, so nothing is updated.
                    strQuery += string.Format(" where {0}={1}", ColumnName.Code, SqlNumber(arrParam[++count]));

                    break;
                #endregion

                #region Insert
                // INSERT reads 20 values with the code first: 0 Code, 1 Message, 2 to 4 Speed,
                // BlinkCount and Effect, 5 and 6 the FontSize and PictureCode positions, 7 to 15
                // UseFlag, DateSetting and Sunday through Saturday, and 16 to 19 BeginDate,
                // EndDate, BeginTime and EndTime. The values pair with the column list below by
                // position, so the two must change together.
                case QueryID.INSERT:
                    strQuery = string.Format("Insert into {0} ", DBDefine.CTable.NAME_SCROLLMSG);
                    strQuery += string.Format(" ({0},{1}, {2}, {3}, {4}, {5}, {6},{7},{8},{9},{10},{11}, {12}, {13}, {14}, {15}, {16},{17},{18},{19})"
                                                , ColumnName.Code, ColumnName.Message, ColumnName.Speed, ColumnName.BlinkCount
                                                , ColumnName.Effect, ColumnName.FontSize, ColumnName.PictureCode, ColumnName.UseFlag, ColumnName.DateSetting
                                                , ColumnName.Sunday, ColumnName.Monday, ColumnName.Tuesday, ColumnName.Wednesday, ColumnName.Thursday
                                                , ColumnName.Friday, ColumnName.Saturday, ColumnName.BeginDate, ColumnName.EndDate, ColumnName.BeginTime, ColumnName.EndTime);
                    // The five arguments run left to right and read indexes 0 to 4, and only
                    // Message, at index 1, is quoted.
                    strQuery += string.Format(" Values ({0},\'{1}', {2}, {3}, {4},",
                                                    SqlNumber(arrParam[count]), EscapeSql(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]));

                    // Each nullable slot appends either a bare null for DBNull or a quoted,
                    // escaped value, together with its own separator. Indexes 5 and 6 are handled
                    // this way.
                    if (arrParam[++count] == DBNull.Value)
                        strQuery += " null,";
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[count]));

                    if (arrParam[++count] == DBNull.Value)
                        strQuery += " null,";
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[count]));

                    // Nine numeric values follow, at indexes 7 to 15. All nine ++count reads are
                    // evaluated in argument order before Format joins them.
                    strQuery += string.Format("{0},{1}, {2}, {3}, {4}, {5}, {6}, {7}, {8},",
                                        SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]), SqlNumber(arrParam[++count]));

                    // Indexes 16 to 19 take the date and time columns, each written as null for
                    // DBNull or quoted otherwise.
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

                    // Index 19 closes the Values list with a parenthesis instead of a comma.
                    if (arrParam[++count] == DBNull.Value)
                        strQuery += " null)";
                    else
                        strQuery += string.Format(" '{0}')", EscapeSql(arrParam[count]));

                    ++count;

                    break;
                #endregion

                #region DeleteCode
                case QueryID.DELETE_BY_CODE:
                    // Only arrParam[0] is read. A value of 7 gives a where clause comparing the
                    // code with 7, and text such as abc throws FormatException from SqlNumber
                    // before any SQL is returned.
                    strQuery = string.Format("Delete from {0} where {1}={2}", DBDefine.CTable.NAME_SCROLLMSG, ColumnName.Code, SqlNumber(arrParam[0]));

                    break;
                #endregion

                #region DeleteAll
                case QueryID.DELETE_ALL:
                    // Nothing from arrParam is read, so the list may be empty.
                    strQuery = String.Format("Delete From {0}", DBDefine.CTable.NAME_SCROLLMSG);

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
        /// Only the entry whose key equals ColumnName.Code is used, and other keys are skipped.
        /// Convert.ToInt16 accepts numeric text such as 5, rounds a double to even (2.5 gives 2),
        /// throws OverflowException above 32767 and returns 0 for null.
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

            // A missing, zero or negative code gives the empty string, which callers must read as
            // no query. Otherwise the select returns only the code column, so code 5 yields a row
            // only if a record with code 5 exists.
            if (Code > 0)
            {
                strQuery = string.Format("select {0} from {1} where {2}={3}",
                                        ColumnName.Code, DBDefine.CTable.NAME_SCROLLMSG,
                                        ColumnName.Code, Code);
            }

            return strQuery;
        }
    }
}
