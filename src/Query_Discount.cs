/*
 * Builds SQL command text for the discount table, plus two lookups on the PLU table, from a
 * numeric query id and an ordered ArrayList of values. GetFixedQuery picks a builder by the
 * database type byte. The MDB builder switches on QueryID and reads arrParam with a running index,
 * so the caller's list order must match the column order written in each case. Text values go
 * through EscapeSql and sit inside quotes, while numeric values go through SqlNumber and stay
 * unquoted. GetContainDataQuery separately builds a key-existence select from a map of column
 * names to values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DBManager
{
    public class Query_Discount
    {
        /// <summary>
        /// Callers pass the id as a plain int that is cast back to this enum, so each member's
        /// position fixes its number (SELECT_ALL is 3); inserting or reordering members changes the
        /// ids every caller sends.
        /// </summary>
        public enum QueryID
        {
            SELECT_DEFAULT = 0,
            SELECT_COUNT,
            SELECT_FOR_KEYPAD,          // 키패드용
            SELECT_ALL,
            SELECT_BY_CODE,
            SELECT_BY_NAME,
            SELECT_PLUALL,
            SELECT_PLU_BY_CODE,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }

        /// <summary>
        /// Dispatches on the database type byte to the matching builder and returns its text
        /// unchanged; a type byte with no case leaves the result as an empty string.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((byte)nDbType)
            {
                case (byte)DBDefine.DBType.DB_TYPE_MDB:
                    strQuery = GetFixedQuery_MDB((int)nQueryID, arrParam);
                    break;

                case (byte)DBDefine.DBType.DB_TYPE_ORACLE:
                    strQuery = GetFixedQuery_Oracle((int)nQueryID, arrParam);
                    break;

                case (byte)DBDefine.DBType.DB_TYPE_MSSQL:
                    strQuery = GetFixedQuery_MsSQL((int)nQueryID, arrParam);
                    break;

                case (byte)DBDefine.DBType.DB_TYPE_MYSQL:
                    strQuery = GetFixedQuery_MySql((int)nQueryID, arrParam);
                    break;

            }

            return strQuery;
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each apostrophe, so Tom's
        /// becomes Tom''s; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Formats a value for an unquoted numeric slot. Null and DBNull give empty text through
        /// Convert.ToString, a bool gives True or False, blank text is returned as is, and text
        /// that parses as a bool is normalized to True or False. Anything else goes through decimal
        /// in the invariant culture, so a double 3.5 prints as 3.5 even where the current culture
        /// writes a comma; text that is not a number makes Convert.ToDecimal throw FormatException.
        /// </summary>
        private static string SqlNumber(object value)
        {
            if (value == null || value == DBNull.Value || value is bool)
                return Convert.ToString(value);
            string s = value.ToString();
            bool b;
            if (s.Trim().Length == 0)
                return s;
            if (bool.TryParse(s, out b))
                return b.ToString();
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The local i is the read position in arrParam, and each value consumed advances it, so
        /// the list must hold the fields each case reads in exactly that order; a shorter list
        /// throws ArgumentOutOfRangeException. Ids with no case return an empty string.
        /// </summary>
        private string GetFixedQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            int i = 0;

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_ALL:
                    strQuery = string.Format("Select * From {0} order by {1},{2}", 
                        (string)DBDefine.CTable.NAME_DISCOUNT,
                        (string)Core.DISCOUNT.DEPT_NO, 
                        (string)Core.DISCOUNT.PLU);
                    break;

                case QueryID.SELECT_COUNT:
                    strQuery = string.Format("Select count(*) From {0}", (string)DBDefine.CTable.NAME_DISCOUNT);
                    break;

                // Expects arrParam as [DEPT_NO, PLU]; both are numeric, so they are compared
                // without quotes.
                case QueryID.SELECT_BY_CODE:
                    strQuery = string.Format("Select * From {0} where {1}={2} and {3}={4}",
                        (string)DBDefine.CTable.NAME_DISCOUNT,
                        (string)Core.DISCOUNT.DEPT_NO, SqlNumber(arrParam[i++]),
                        (string)Core.DISCOUNT.PLU, SqlNumber(arrParam[i++]));
                    break;
                    
                // The single value is escaped and wrapped in % on both sides, so a search for abc
                // matches any NAME1 that contains abc.
                case QueryID.SELECT_BY_NAME:
                    strQuery = string.Format("Select * From {0} where {1} like '%{2}%'", 
                        (string)DBDefine.CTable.NAME_DISCOUNT,
                        (string)Core.DISCOUNT.NAME1, EscapeSql(arrParam[i++]));
                    break;

                // Reads no values, so arrParam may be empty; returns six PLU columns for every
                // item, sorted by department and then PLU.
                case QueryID.SELECT_PLUALL:
                    strQuery = string.Format("Select {0},{1},{2},{3},{4},{5} From {6} order by {7},{8}",
                        (string)Core.PLU.DEPT_NO, 
                        (string)Core.PLU.PLU,
                        (string)Core.PLU.NAME1,
                        (string)Core.PLU.TYPE,
                        (string)Core.PLU.UNIT_PRICE,
                        (string)Core.PLU.PIECES,
                        (string)DBDefine.CTable.NAME_PLU, 
                        (string)Core.PLU.DEPT_NO, 
                        (string)Core.PLU.PLU
                        );
                    break;

                // Uses the same [DEPT_NO, PLU] order as SELECT_BY_CODE.
                case QueryID.SELECT_PLU_BY_CODE:
                    strQuery = string.Format("Select {0},{1} From {2} where {3}={4} and {5}={6}",
                        (string)Core.PLU.NAME1,
                        (string)Core.PLU.TYPE,
                        (string)DBDefine.CTable.NAME_PLU,
                        (string)Core.PLU.DEPT_NO, SqlNumber(arrParam[i++]),
                        (string)Core.PLU.PLU, SqlNumber(arrParam[i++])
                        );
                    break;

                // Expects 21 values: NAME1, TYPE, DC_TYPE, Target1, Value1, Target2, Value2, the
                // four date and time fields, WDAY1 to WDAY7, FSP, and then DEPT_NO and PLU last
                // for the where clause. INSERT puts the keys first instead, so the two lists are
                // ordered differently.
                case QueryID.UPDATE_BY_CODE:
                    strQuery = string.Format("Update {0} ", 
                            (string)DBDefine.CTable.NAME_DISCOUNT);
                    // C# evaluates arguments left to right, so the i++ calls consume arrParam in
                    // the order written; the trailing comma lets the date fragments below continue
                    // the set list.
                    strQuery += string.Format(" set {0}='{1}',{2}={3},{4}={5},{6}='{7}',{8}='{9}',{10}='{11}',{12}='{13}', ",
                            (string)Core.DISCOUNT.NAME1, EscapeSql(arrParam[i++]),
                            (string)Core.DISCOUNT.TYPE, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.DC_TYPE, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.Target1, EscapeSql(arrParam[i++]),
                            (string)Core.DISCOUNT.Value1, EscapeSql(arrParam[i++]),
                            (string)Core.DISCOUNT.Target2, EscapeSql(arrParam[i++]),
                            (string)Core.DISCOUNT.Value2, EscapeSql(arrParam[i++]));

                    // Each date or time slot becomes an unquoted null for DBNull.Value and an
                    // escaped, quoted literal otherwise; a C# null is not DBNull, so it goes
                    // through EscapeSql and becomes an empty quoted string. i advances after the
                    // if/else because both branches read the same slot.
                    if (arrParam[i] == DBNull.Value)
                    {
                        strQuery += string.Format(" {0}=null,",
                            (string)Core.DISCOUNT.BEGIN_DATE);
                    }
                    else 
                    {
                        strQuery += string.Format(" {0} = '{1}',",
                            (string)Core.DISCOUNT.BEGIN_DATE, EscapeSql(arrParam[i]));
                    }
                    i++;

                    if (arrParam[i] == DBNull.Value)
                    {
                        strQuery += string.Format(" {0}=null,",
                            (string)Core.DISCOUNT.END_DATE);
                    }
                    else
                    {
                        strQuery += string.Format(" {0}='{1}',",
                            (string)Core.DISCOUNT.END_DATE, EscapeSql(arrParam[i]));
                    }
                    i++;

                    if (arrParam[i] == DBNull.Value)
                    {
                        strQuery += string.Format(" {0}=null,",
                            (string)Core.DISCOUNT.BEGIN_TIME);
                    }
                    else
                    {
                        strQuery += string.Format(" {0}='{1}',",
                            (string)Core.DISCOUNT.BEGIN_TIME, EscapeSql(arrParam[i]));
                    }
                    i++;

                    if (arrParam[i] == DBNull.Value)
                    {
                        strQuery += string.Format(" {0}=null,",
                            (string)Core.DISCOUNT.END_TIME);
                    }
                    else
                    {
                        strQuery += string.Format(" {0}='{1}',",
                            (string)Core.DISCOUNT.END_TIME, EscapeSql(arrParam[i]));
                    }
                    i++;

                    // Each fragment above ends with a comma and this one has none, so the where
                    // clause can follow directly; WDAY1 to WDAY7 and FSP are written unquoted.
                    strQuery += string.Format(" {0}={1}, {2}={3}, {4}={5}, {6}={7}, {8}={9}, {10}={11}, {12}={13}, {14}={15}",
                            (string)Core.DISCOUNT.WDAY1, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.WDAY2, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.WDAY3, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.WDAY4, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.WDAY5, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.WDAY6, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.WDAY7, SqlNumber(arrParam[i++]),
                            (string)Core.DISCOUNT.FSP, SqlNumber(arrParam[i++]));

                    // Indices 19 and 20 hold the row key, and the update applies to every row with
                    // that DEPT_NO and PLU pair.
                    strQuery += string.Format(" where {0}={1} and {2}={3}",
                        (string)Core.DISCOUNT.DEPT_NO, SqlNumber(arrParam[i++]),
                        (string)Core.DISCOUNT.PLU, SqlNumber(arrParam[i++]));
                    break;

                // Expects 21 values: DEPT_NO and PLU first, then NAME1 through Value2, the four
                // date and time fields, and WDAY1 to WDAY7 with FSP last. The SQL pairs the column
                // list with the values by position, so both must keep the same length and order.
                case QueryID.INSERT:
                    strQuery = string.Format("Insert into {0} ", (string)DBDefine.CTable.NAME_DISCOUNT);
                    strQuery += string.Format(" ({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18},{19},{20})",
                        (string)Core.DISCOUNT.DEPT_NO, 
                        (string)Core.DISCOUNT.PLU, 
                        (string)Core.DISCOUNT.NAME1,
                        (string)Core.DISCOUNT.TYPE,
                        (string)Core.DISCOUNT.DC_TYPE,
                        (string)Core.DISCOUNT.Target1,
                        (string)Core.DISCOUNT.Value1,
                        (string)Core.DISCOUNT.Target2,
                        (string)Core.DISCOUNT.Value2,
                        (string)Core.DISCOUNT.BEGIN_DATE,
                        (string)Core.DISCOUNT.END_DATE,
                        (string)Core.DISCOUNT.BEGIN_TIME,
                        (string)Core.DISCOUNT.END_TIME,
                        (string)Core.DISCOUNT.WDAY1,
                        (string)Core.DISCOUNT.WDAY2,
                        (string)Core.DISCOUNT.WDAY3,
                        (string)Core.DISCOUNT.WDAY4,
                        (string)Core.DISCOUNT.WDAY5,
                        (string)Core.DISCOUNT.WDAY6,
                        (string)Core.DISCOUNT.WDAY7,
                        (string)Core.DISCOUNT.FSP
                        );
                    // value
                    strQuery += string.Format(" Values ({0},{1},'{2}',{3},{4},'{5}','{6}','{7}','{8}', ",
                        SqlNumber(arrParam[i++]), SqlNumber(arrParam[i++]), EscapeSql(arrParam[i++]), SqlNumber(arrParam[i++]),
                        SqlNumber(arrParam[i++]), EscapeSql(arrParam[i++]), EscapeSql(arrParam[i++]), EscapeSql(arrParam[i++]), EscapeSql(arrParam[i++]));

                    // The nine values already read fill DEPT_NO through Value2, with TYPE and
                    // DC_TYPE unquoted and the text fields quoted. The four slots here follow the
                    // same DBNull rule as in UPDATE_BY_CODE, and each ends with a comma so the
                    // numeric tail can follow.
                    if (arrParam[i] == DBNull.Value)
                        strQuery += " null,";
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[i]));
                    i++;

                    if (arrParam[i] == DBNull.Value) 
                        strQuery += " null,";                    
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[i]));
                    i++;

                    if (arrParam[i] == DBNull.Value)
                        strQuery += " null,";
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[i]));
                    i++;

                    if (arrParam[i] == DBNull.Value)
	                    strQuery += " null,";                    
                    else
                        strQuery += string.Format(" '{0}',", EscapeSql(arrParam[i]));
                    i++;

                    // The last eight values fill WDAY1 to WDAY7 and FSP. With the 13 values read
                    // before them, i ends at 21.
                    strQuery += string.Format(" {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", 
                        SqlNumber(arrParam[i++]), SqlNumber(arrParam[i++]), SqlNumber(arrParam[i++]), SqlNumber(arrParam[i++]),
                        SqlNumber(arrParam[i++]), SqlNumber(arrParam[i++]), SqlNumber(arrParam[i++]), SqlNumber(arrParam[i++]));
                    break;

                // Uses the same [DEPT_NO, PLU] order as SELECT_BY_CODE.
                case QueryID.DELETE_BY_CODE:
                    strQuery = string.Format("Delete From {0} where {1}={2} and {3}={4}",
                        (string)DBDefine.CTable.NAME_DISCOUNT,
                        (string)Core.DISCOUNT.DEPT_NO, SqlNumber(arrParam[i++]),
                        (string)Core.DISCOUNT.PLU, SqlNumber(arrParam[i++]));
                    break;

                // Reads no values and has no where clause, so every row of the discount table is
                // removed.
                case QueryID.DELETE_ALL:
                    strQuery = string.Format("Delete From {0} ", (string)DBDefine.CTable.NAME_DISCOUNT);
                    break;
            }


            return strQuery;
        }

        private string GetFixedQuery_Oracle(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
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

        private string GetFixedQuery_MsSQL(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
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

        private string GetFixedQuery_MySql(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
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

        /* 내부 쿼리 문장 만들기 */
        public string GetContainDataQuery(Dictionary<string, object> mapData)
        {
            // Scans the map for the DEPT_NO and PLU column names and ignores other keys;
            // Convert.ToInt16 and Convert.ToInt32 throw OverflowException for values outside those
            // ranges.
            string strQuery = "";

            /* Key값 초기화 */
            Int16 nDeptNo = 0;
            Int32 nPLU = 0;

            /* Key값을 찾는다 */
            foreach (KeyValuePair<string, object> pair in mapData)
            {
                string strName = pair.Key;

                if (strName == Core.DISCOUNT.DEPT_NO)
                    nDeptNo = Convert.ToInt16(pair.Value);
                else if (strName == Core.DISCOUNT.PLU)
                    nPLU = Convert.ToInt32(pair.Value);
            }

            // key값이 DB에 존재하는지를 확인할수 있는 문장을 만든다.


            /* key값 여부에 따라 문장을 만든다.  */
            if (nDeptNo > 0)
            {
                // A select is built only when DEPT_NO is positive, so a missing or zero DEPT_NO
                // returns an empty string, while a missing PLU stays 0 and is still used. For
                // DEPT_NO 3 and PLU 1001, the where clause compares DEPT_NO to 3 and PLU to 1001,
                // and a returned row means the key already exists.
                strQuery = string.Format("select {0} from {1} where {2}={3} and {4}={5}",
                (string)Core.DISCOUNT.PLU,
                (string)DBDefine.CTable.NAME_DISCOUNT,
                (string)Core.DISCOUNT.DEPT_NO, nDeptNo,
                (string)Core.DISCOUNT.PLU, nPLU);
            }

          
            return strQuery;
        }


    }

}
