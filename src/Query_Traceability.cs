/*
 * Builds SQL text for the TbTraceability table, which links a Code and Description to BornCountry,
 * BredCountry, SlaughterHouseCode and CuttingHallCode numbers. GetFixedQuery selects a builder by
 * DB type byte. Only the MDB builder assigns statements; the rest return an empty string. The MDB
 * builder assembles UPDATE and INSERT from several string fragments and walks arrParam with a
 * running index instead of fixed positions. GetContainDataQuery builds a separate lookup of one
 * Code.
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
    public class Query_Traceability
    {
        // 필드리스트
        //"Code", "Description", "BornCountry(생산국)", "BredCountry(사육국)", "SlaughterHouseCode(도축장)", "CuttingHallCode(포장처)"
        #region enum 선언
        public enum QueryID
        {
            /// <summary>
            /// Members take the ints 0 to 6 in this order, and callers pass those ints to
            /// GetFixedQuery.
            /// </summary>
            SELECT_COUNT,   // 테이블의 row의 수
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL
        }
        #endregion
        #region 쿼리 묶음
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            // An unmatched DB type byte leaves the result empty.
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
            // Holds the read position in arrParam. It starts at 0 on every call and each
            // nCountParam++ read advances it. Only one case runs per call, so UPDATE and INSERT
            // each consume six elements starting at index 0.
            int nCountParam = 0;
            switch ((QueryID)nQueryID)
            {

                case QueryID.SELECT_ALL:
                    strQuery = string.Format("Select * from {0} order by {1} ", "TbTraceability", "Code");
                    break;
                case QueryID.SELECT_COUNT:
                    strQuery = string.Format("Select count(*) From {0}", "TbTraceability");
                    break;
                case QueryID.UPDATE_BY_CODE:
                    // UPDATE reads Description, BornCountry, BredCountry, SlaughterHouseCode and
                    // CuttingHallCode, then Code at index 5. Each fragment ends with a comma
                    // except the CuttingHallCode one, which ends with a space before where, so any
                    // reordering must keep that. {"Beef", 410, 410, 12, 7, 3} gives Update
                    // TbTraceability  set
                    // Description='Beef',BornCountry=410,BredCountry=410,SlaughterHouseCode=12,CuttingHallCode=7
                    // where Code=3.
                    strQuery = string.Format("Update {0}  set {1}='{2}',", "TbTraceability", "Description", Convert.ToString(arrParam[nCountParam++]).Replace("'", "''"));
                    strQuery += string.Format("{0}={1},", "BornCountry", ToSqlNumber(arrParam[nCountParam++]));
                    strQuery += string.Format("{0}={1},", "BredCountry", ToSqlNumber(arrParam[nCountParam++]));
                    strQuery += string.Format("{0}={1},", "SlaughterHouseCode", ToSqlNumber(arrParam[nCountParam++]));
                    strQuery += string.Format("{0}={1} ", "CuttingHallCode", ToSqlNumber(arrParam[nCountParam++]));
                    strQuery += string.Format("where {0}={1}", "Code", ToSqlNumber(arrParam[nCountParam++]));
                    break;

                case QueryID.INSERT:
                    // The column list ends with a space, which separates its closing parenthesis
                    // from the Values fragment appended next.
                    strQuery = string.Format("Insert into {0} ({1}, {2}, {3}, {4}, {5}, {6}) ",
                        "TbTraceability",
                        "Code", "Description", "BornCountry", "BredCountry", "SlaughterHouseCode", "CuttingHallCode");
                    // C# evaluates arguments left to right, so the six nCountParam++ reads take
                    // indexes 0 to 5 in the order written: Code, Description, then the four
                    // numeric codes. {3, "Beef", 410, 410, 12, 7} gives Values (3,'Beef', 410,
                    // 410, 12, 7).
                    strQuery += string.Format("Values ({0},'{1}', {2}, {3}, {4}, {5})",
                        ToSqlNumber(arrParam[nCountParam++]), Convert.ToString(arrParam[nCountParam++]).Replace("'", "''"), ToSqlNumber(arrParam[nCountParam++]), ToSqlNumber(arrParam[nCountParam++]), ToSqlNumber(arrParam[nCountParam++]),
                        ToSqlNumber(arrParam[nCountParam++]));
                    break;
                case QueryID.DELETE_BY_CODE:
                    // Uses the fixed index 0 rather than the running index.
                    strQuery = string.Format("Delete from {0} where {1}={2}", "TbTraceability", "Code", ToSqlNumber(arrParam[0]));
                    break;

                case QueryID.DELETE_ALL:
                    // Removes every row; arrParam is not read.
                    strQuery = string.Format("Delete From {0}", "TbTraceability");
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
        /// All four country and site codes pass through here, so each must be a number such as 410
        /// or " 12 ", since outer spaces are accepted. Empty text, including a null element, throws
        /// FormatException.
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            return decimal.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        #region 데이터 추가/복구 유무 쿼리
        public string GetContainDataQuery(Dictionary<string, object> mapData)
        {
            string strQuery = "";
            // 0 here means no query, unless a "Code" entry supplies a positive value.
            short nFieldCode = 0;
            foreach (KeyValuePair<string, object> kvp in mapData)
            {
                string strKey = kvp.Key;

                switch (strKey)
                {
                    case "Code":
                        // Convert.ToInt16 turns null into 0 and throws OverflowException above
                        // 32767.
                        nFieldCode = Convert.ToInt16(kvp.Value);
                        break;
                }
            }

            // Code 3 gives select Code from TbTraceability where Code=3; every other case gives
            // the empty string.
            if (nFieldCode > 0)
            {
                strQuery = string.Format("select {0} from {1} where {2}={3}", "Code", "TbTraceability", "Code", nFieldCode);
            }
            return strQuery;
        }
        #endregion
    }
}
