/*
 * Builds SQL text for the discount key table from a numeric query id and an ArrayList of values,
 * choosing a builder by the database type byte. The MDB builder produces a select sorted by CODE,
 * a row count, and an update of RATE for one CODE. GetContainDataQuery builds a select that checks
 * whether a given CODE is already stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DBManager
{
    public class Query_DiscountKey
    {
        /// <summary>
        /// The numbering differs from Query_Discount.QueryID (here SELECT_COUNT is 0 and SELECT_ALL
        /// is 2), so an int id only has meaning together with the class it came from.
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

        // 쿼리문장을 리턴해주는 함수
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            // A type byte with no case leaves the result as an empty string.
            string strQuery = "";

            switch ((byte)nDbType)
            {
                case (byte)DBDefine.DBType.DB_TYPE_MDB:
                    strQuery = GetQuery_MDB((int)nQueryID, arrParam);
                    break;

                case (byte)DBDefine.DBType.DB_TYPE_ORACLE:
                    strQuery = GetQuery_Oracle((int)nQueryID, arrParam);
                    break;

                case (byte)DBDefine.DBType.DB_TYPE_MSSQL:
                    strQuery = GetQuery_MsSQL((int)nQueryID, arrParam);
                    break;

                case (byte)DBDefine.DBType.DB_TYPE_MYSQL:
                    strQuery = GetQuery_MySql((int)nQueryID, arrParam);
                    break;

            }

            return strQuery;
        }

        /// <summary>
        /// Follows the same rules as in Query_Discount: null and DBNull give empty text, bools give
        /// True or False, numbers print through decimal in the invariant culture, and non-numeric
        /// text throws FormatException.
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
        /// Only UPDATE_BY_CODE reads arrParam; the select and count ids take no values.
        /// </summary>
        private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_ALL:                    
                    strQuery = string.Format("Select * from {0} order by {1}", (string)DBDefine.CTable.NAME_DISCOUNT_KEY,
                        (string)Core.DISCOUNTKEY.CODE);
                    break;

                case QueryID.SELECT_COUNT:
                    strQuery = string.Format("Select count(*) From {0}", (string)DBDefine.CTable.NAME_DISCOUNT_KEY);
                    break;

                // Uses fixed positions instead of a running index: arrParam[0] is the new RATE,
                // escaped by doubling apostrophes and quoted, and arrParam[1] is the CODE,
                // unquoted through SqlNumber. For [10, 2], the RATE column is set to the text '10'
                // in the row whose CODE is 2.
                case QueryID.UPDATE_BY_CODE:
                    strQuery = string.Format("Update {0}  set {1}='{2}' where {3}={4}",
                                                (string)DBDefine.CTable.NAME_DISCOUNT_KEY, 
                                                (string)Core.DISCOUNTKEY.RATE,
                                                arrParam[0] == null ? "" : arrParam[0].ToString().Replace("'", "''"), 
                                                (string)Core.DISCOUNTKEY.CODE, SqlNumber(arrParam[1]));
                    break;

                case QueryID.INSERT:
                    break;

                case QueryID.DELETE_BY_CODE:
                    break;

                case QueryID.DELETE_ALL:
                    break;
            }

            return strQuery;
        }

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


        /* 내부 쿼리 문장 만들기 */
        public string GetContainDataQuery(Dictionary<string, object> mapData)
        {
            // Only the CODE entry is read, and Convert.ToInt16 throws OverflowException above
            // 32767; the switch can use Core.DISCOUNTKEY.CODE as a case label only because it is a
            // constant.
            string strQuery = "";

            /* Key값 초기화 */
            Int16 nCode = 0;

            /* Key값을 찾는다 */
            foreach (KeyValuePair<string, object> pair in mapData)
            {
                string strName = pair.Key;

                switch (strName)
                {
                    case Core.DISCOUNTKEY.CODE:
                        nCode = Convert.ToInt16(pair.Value);
                        break;

                }
            }

            // key값이 DB에 존재하는지를 확인할수 있는 문장을 만든다.


            /* key값 여부에 따라 문장을 만든다.  */
            if (nCode > 0)
            {
                // No select is built unless CODE is positive, so a missing or zero CODE returns an
                // empty string. For CODE 4, the query selects CODE where it equals 4, and a
                // returned row means the key exists.
                strQuery = string.Format("select {0} from {1} where {2}={3}",
                (string)Core.DISCOUNTKEY.CODE, (string)DBDefine.CTable.NAME_DISCOUNT_KEY,
                (string)Core.DISCOUNTKEY.CODE, nCode);
            }

            return strQuery;
        }
    }
}
