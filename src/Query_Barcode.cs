/*
 * Builds SQL command text for the TbBarcode table from a database type number and a query ID.
 * GetFixedQuery passes the call to one builder for that database type. The builder switches on the
 * QueryID value and fills a string.Format template from the positional items in arrParam. Text
 * columns go through EscapeLiteral and are wrapped in single quotes, while numeric columns are
 * inserted bare. GetContainDataQuery separately builds a lookup by Code from a key/value map. No
 * state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace DBManager
{
    #region "바코드 format Query"
    public class Query_Barcode
    {
        #region "쿼리문 enum"
        /// <summary>
        /// Values start at 0 and follow declaration order, so SELECT_COUNT is 0 and DELETE_ALL is
        /// 6. Callers pass these numbers as the int nQueryID, so reordering members changes which
        /// query an existing number selects.
        /// </summary>
        public enum QueryID
        {
            SELECT_COUNT = 0,
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }
        #endregion

        #region "쿼리 획득"
        #region "DB종류에 따른 query 획득"
        /// <summary>
        /// Type 1 goes to the Access builder, 2 to Oracle, 3 to MS SQL and 4 to MySQL. Any other
        /// type number matches no case and returns the empty string it started with, so callers see
        /// an empty result rather than an exception.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch (nDbType)
            {
                case 1:
                    {
                        strQuery = GetQuery_MDB(nQueryID, arrParam);
                    }
                    break;
                case 2:
                    {
                        strQuery = GetQuery_Oracle(nQueryID, arrParam);
                    }
                    break;
                case 3:
                    {
                        strQuery = GetQuery_MsSQL(nQueryID, arrParam);
                    }
                    break;
                case 4:
                    {
                        strQuery = GetQuery_MySql(nQueryID, arrParam);
                    }
                    break;
            }

            return strQuery;
        }
        #endregion

        #region "DB별 Query획득"
        #region "access Query"
        /// <summary>
        /// Builds Access (MDB) SQL for the query ID. An ID with no case here, such as
        /// SELECT_DEFAULT or any number outside the enum, returns an empty string. Parameters are
        /// read by fixed index, so arrParam must hold at least as many items as the chosen template
        /// reads, or ArrayList indexing throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_ALL:
                    {
                        // Rows come back sorted by Code in ascending order.
                        strQuery = string.Format("Select * from {0} order by {1}", "TbBarcode", "Code");
                    }
                    break;
                case QueryID.SELECT_COUNT:
                    {
                        strQuery = string.Format("Select count(*) From {0}", "TbBarcode");
                    }
                    break;
                case QueryID.UPDATE_BY_CODE:
                    {
                        // Expects arrParam as [BarcodeType, FormatNo, Format, BarcodeName, Code].
                        // For example, [2, 5, "A'B", "Lbl", 10] yields: Update TbBarcode  set
                        // BarcodeType=2,FormatNo=5,Format='A''B',BarcodeName='Lbl' where Code=10.
                        strQuery = string.Format("Update {0}  set {1}={2},{3}={4},{5}='{6}',{7}='{8}' where {9}={10}",
                                                "TbBarcode", "BarcodeType", arrParam[0], "FormatNo", arrParam[1], "Format", EscapeLiteral(arrParam[2]), "BarcodeName", EscapeLiteral(arrParam[3]), "Code", arrParam[4]);
                    }
                    break;
                case QueryID.INSERT:
                    {
                        // Expects arrParam as [Code, BarcodeType, FormatNo, Format, BarcodeName].
                        // Code comes first here but last in UPDATE_BY_CODE, so the same list
                        // cannot feed both queries.
                        strQuery = string.Format("Insert into {0} ({1},{2},{3},{4},{5}) Values ({6},{7},{8},'{9}','{10}')",
                                                "TbBarcode", "Code", "BarcodeType", "FormatNo", "Format", "BarcodeName", arrParam[0], arrParam[1], arrParam[2], EscapeLiteral(arrParam[3]), EscapeLiteral(arrParam[4]));
                    }
                    break;
                case QueryID.DELETE_BY_CODE:
                    {
                        // Reads only arrParam[0] as the Code to delete, and any extra items are
                        // ignored.
                        strQuery = string.Format("Delete from {0} where {1}={2}", "TbBarcode", "Code", arrParam[0]);
                    }
                    break;
                case QueryID.DELETE_ALL:
                    {
                        // There is no where clause, so every row of TbBarcode is removed.
                        strQuery = string.Format("Delete From {0}", "TbBarcode");
                    }
                    break;
            }

            return strQuery;
        }
        #endregion

        #region "oracle query"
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

        #region "MsSql Query"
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

        #region "MySql Query"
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
        #endregion

        /// <summary>
        /// Converts the value to text and doubles each single quote so it can sit inside a quoted
        /// SQL literal; for example, O'Neil becomes O''Neil. A null value converts to an empty
        /// string, which gives the literal ''.
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #region "데이터 유무 체크용 쿼리"
        /// <summary>
        /// Returns a select on TbBarcode for the row whose Code equals the map's "Code" entry. It
        /// returns an empty string when that entry is missing or not positive. Other keys are
        /// ignored, and the switch matches the key text exactly, including case.
        /// </summary>
        public string GetContainDataQuery(Dictionary<string, object> mapData)
        {
            string strQuery = "";
            short nCode = 0;

            foreach (KeyValuePair<string, object> kv in mapData)
            {
                String keyName = kv.Key;
                switch (keyName)
                {
                    case "Code":
                        // Convert.ToInt16 throws OverflowException outside -32768..32767 and
                        // FormatException for non-numeric text, which ends the whole call. A null
                        // value becomes 0.
                        nCode = Convert.ToInt16(kv.Value);
                        break;
                }
            }

            // A Code of 0 or less counts as no key; for example, {"Code": 0} returns an empty
            // string instead of a query.
            if (nCode > 0)
            {
                strQuery = string.Format("select {0} from {1} where {2}={3}", "Code", "TbBarcode", "Code", nCode);
            }

            return strQuery;
        }
        #endregion
        #endregion
    }
    #endregion
}
