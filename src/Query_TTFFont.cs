/*
 * Builds SQL text for the TbTTFFont table, which pairs a numeric FontID key with a FontName
 * string. GetFixedQuery routes a DB type byte and an int query ID to one builder. The MDB builder
 * is the only one that assigns a statement; the Oracle, MsSQL and MySql builders return an empty
 * string. Parameters arrive by position in an ArrayList, numeric ones are normalised by
 * ToSqlNumber and the name is quote-escaped. GetContainDataQuery stands apart from that path and
 * yields a lookup for one FontID.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;               // DbCommand, DbParameter
using System.Data.OleDb;                // OleDbType
using System.Collections;               // ArrayList
using System.Collections.Specialized;   // ListDictionary
using System.Globalization;

using ManagerClass;
using DBManager;

namespace DBManager
{
    public class Query_TTFFont
    {
        #region enum 선언
        /// <summary>
        /// The nQueryID int is cast straight to this enum, so its value is the member's position;
        /// for example UPDATE_BY_CODE is 3 and INSERT is 4.
        /// </summary>
        public enum QueryID
        {
            SELECT_COUNT,   // 테이블의 row의 수
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL
        }
        #endregion
        #region 필드 선언
        //"FontID", "FontName"
        #endregion
        #region 쿼리 묶음
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            // Each case compares against a DBDefine.DBType member cast to byte, and unknown bytes
            // fall through to the empty result.
            switch (nDbType)
            {
                case (byte)DBDefine.DBType.DB_TYPE_MDB:
                    strQuery = GetQuery_MDB(nQueryID, arrParam);
                    break;
                case (byte)DBDefine.DBType.DB_TYPE_ORACLE:
                    strQuery = GetQuery_Oracle(nQueryID, arrParam);
                    break;
                case (byte)DBDefine.DBType.DB_TYPE_MSSQL:
                    strQuery = GetQuery_MsSQL(nQueryID, arrParam);
                    break;
                case (byte)DBDefine.DBType.DB_TYPE_MYSQL:
                    strQuery = GetQuery_MySql(nQueryID, arrParam);
                    break;
            }

            return strQuery;
        }

        #region 각 DB별 쿼리
        string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            switch ((QueryID)nQueryID)
            {

                // Orders the rows by FontID, the same key the update and delete statements match
                // on.
                case QueryID.SELECT_ALL:
                    strQuery = string.Format("Select * from {0} order by {1} ", "TbTTFFont", "FontID");
                    break;
                case QueryID.SELECT_COUNT:
                    strQuery = string.Format("Select count(*) From {0}", "TbTTFFont");
                    break;
                case QueryID.UPDATE_BY_CODE:
                    // Unlike INSERT, the key comes last here: arrParam[0] is FontName and
                    // arrParam[1] is FontID. {"Mono's", 2} gives: Update TbTTFFont  set
                    // FontName='Mono''s' where FontID=2.
                    strQuery = string.Format("Update {0}  set {1}='{2}' where {3}={4}",
                        "TbTTFFont", "FontName", Convert.ToString(arrParam[0]).Replace("'", "''"),
                                                    "FontID", ToSqlNumber(arrParam[1]));
                    break;

                // Here FontID is arrParam[0] and FontName is arrParam[1]. {3, "Sans"} gives Insert
                // into TbTTFFont (FontID,FontName) Values (3,'Sans'). A null name becomes ''
                // because Convert.ToString returns an empty string for null.
                case QueryID.INSERT:
                    strQuery = string.Format("Insert into {0} ({1},{2}) Values ({3},'{4}')",
                        "TbTTFFont", "FontID", "FontName", ToSqlNumber(arrParam[0]), Convert.ToString(arrParam[1]).Replace("'", "''"));
                    break;

                case QueryID.DELETE_BY_CODE:
                    strQuery = string.Format("Delete from {0} where {1}={2}", "TbTTFFont", "FontID",
                        ToSqlNumber(arrParam[0]));
                    break;
                // There is no WHERE clause, so every row is removed; arrParam is not read and may
                // be null.
                case QueryID.DELETE_ALL:
                    strQuery = string.Format("Delete From {0}", "TbTTFFont");
                    break;
            }
            return strQuery;
        }
        string GetQuery_Oracle(int nQueryID, ArrayList arrParam)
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
        string GetQuery_MsSQL(int nQueryID, ArrayList arrParam)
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
        string GetQuery_MySql(int nQueryID, ArrayList arrParam)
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
        #endregion
        /// <summary>
        /// NumberStyles.Float accepts an exponent and outer spaces, so a FontID given as "3e0", " 3
        /// " or the double 3.0 still ends up as the bare literal 3. Non-numeric text throws
        /// FormatException, and magnitudes beyond the decimal range throw OverflowException.
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            return decimal.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        #region 데이터 추가/복구 유무 쿼리
        public string GetContainDataQuery(Dictionary<string, object> mapData)
        {
            string strQuery = "";
            // Remains 0, meaning no query, unless the map holds a "FontID" key.
            short nFieldCode = 0;
            foreach (KeyValuePair<string, object> kvp in mapData)
            {
                string strKey = kvp.Key;

                switch (strKey)
                {
                    case "FontID":
                        // Convert.ToInt16 rounds fractional doubles to the nearest integer, with
                        // halves going to the even neighbour, so 2.6 becomes 3 and 2.5 becomes 2.
                        // A string must hold a whole number.
                        nFieldCode = Convert.ToInt16(kvp.Value);
                        break;
                }
            }

            // Only a positive FontID produces text; for 3 the result is select FontID from
            // TbTTFFont where FontID=3.
            if (nFieldCode > 0)
            {
                strQuery = string.Format("select {0} from {1} where {2}={3}", "FontID", "TbTTFFont", "FontID", nFieldCode);
            }
            return strQuery;
        }
        #endregion

    }
}
