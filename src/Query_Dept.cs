/*
 * Builds SQL command text for the TbDepartment table, which has Code, Speedkey and DeptName
 * columns. GetFixedQuery selects a builder by database type number. The builder switches on this
 * class's own QueryID order and reads arrParam through a running index. DeptName is escaped and
 * quoted, while Code and Speedkey are inserted unquoted. DELETE_ALL keeps the row with Code 1.
 * GetContainDataQuery forms a lookup by Code, and calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace DBManager
{
    #region "공정쿼리"
    public class Query_Dept
    {
        #region "쿼리문 enum"
        /// <summary>
        /// The order differs from the other query classes here: SELECT_DEFAULT is 0, SELECT_ALL 1,
        /// SELECT_COUNT 2, and DELETE_ALL is 8. The number 0 means SELECT_DEFAULT for this class
        /// but SELECT_COUNT for the others, so IDs must come from this enum.
        /// </summary>
        public enum QueryID
        {
            SELECT_DEFAULT = 0,
            SELECT_ALL,
            SELECT_COUNT,
            SELECT_BY_CODE,
            SELECT_BY_NAME,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL,
        }
        #endregion

        #region "쿼리 획득"
        #region "DB종류에 따른 query 획득"
        /// <summary>
        /// Type 1 selects the Access builder, 2 Oracle, 3 MS SQL and 4 MySQL. Any other number
        /// returns an empty string.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch (nDbType)
            {
                case 1:
                    {
                        strQuery = GetFixedQuery_MDB(nQueryID, arrParam);
                    }
                    break;
                case 2:
                    {
                        strQuery = GetFixedQuery_Oracle(nQueryID, arrParam);
                    }
                    break;
                case 3:
                    {
                        strQuery = GetFixedQuery_MsSQL(nQueryID, arrParam);
                    }
                    break;
                case 4:
                    {
                        strQuery = GetFixedQuery_MySql(nQueryID, arrParam);
                    }
                    break;
            }

            return strQuery;
        }
        #endregion

        #region "DB별 Query획득"
        #region "access Query"
        /// <summary>
        /// Builds Access SQL for the query ID. A number outside the enum returns an empty string.
        /// Each case reads its items from arrParam in order, and a short list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetFixedQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";
            // Acts as a cursor into arrParam. Arguments are evaluated left to right, so each
            // nIndex++ takes the next item in the order the template uses them.
            int nIndex = 0;

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
                    {
                        // Expects arrParam as [Code]. It returns only the Code, Speedkey and
                        // DeptName of that one department; for example, [4] yields: Select Code,
                        // Speedkey, DeptName From TbDepartment where Code=4.
                        strQuery = string.Format("Select {0}, {1}, {2} From {3} where {4}={5}", "Code", "Speedkey", "DeptName", "TbDepartment", "Code", arrParam[nIndex++]);
                    }
                    break;
                case QueryID.SELECT_COUNT:
                    {
                        // Returns the number of rows in TbDepartment, including the row with Code
                        // 1.
                        strQuery = string.Format("Select count(*) from {0}", "TbDepartment");
                    }
                    break;
                case QueryID.SELECT_ALL:
                    {
                        // Lists every department sorted by Code.
                        strQuery = string.Format("Select * From {0} order by {1} ", "TbDepartment", "Code");
                    }
                    break;
                case QueryID.SELECT_BY_CODE:
                    {
                        // Returns all columns of the department whose Code is arrParam[0].
                        strQuery = string.Format("Select * From {0} where {1}={2}", "TbDepartment", "Code", arrParam[nIndex++]);
                    }
                    break;
                case QueryID.SELECT_BY_NAME:
                    {
                        // Wraps the escaped text in % on both sides, so rows whose DeptName
                        // contains it anywhere match; for example, "Sales" yields: where DeptName
                        // like '%Sales%'.
                        strQuery = string.Format("Select * From {0} where {1} like '%{2}%'", "TbDepartment", "DeptName", EscapeLiteral(arrParam[nIndex++]));
                    }
                    break;
                case QueryID.UPDATE_BY_CODE:
                    {
                        // Expects arrParam as [Speedkey, DeptName, Code]. For example, [3, "R'D",
                        // 12] yields: Update TbDepartment set Speedkey=3,DeptName='R''D' where
                        // Code=12.
                        strQuery = string.Format("Update {0} set {1}={2},{3}='{4}' where {5}={6}",
                                                                    "TbDepartment", "Speedkey", arrParam[nIndex++], "DeptName", EscapeLiteral(arrParam[nIndex++]), "Code", arrParam[nIndex++]);
                    }
                    break;
                case QueryID.INSERT:
                    {
                        // Expects arrParam as [Code, Speedkey, DeptName]. Code comes first here
                        // but last for UPDATE_BY_CODE.
                        strQuery = string.Format("Insert into {0} ({1},{2},{3}) values ({4},{5},'{6}')",
                                                                    "TbDepartment", "Code", "Speedkey", "DeptName", arrParam[nIndex++], arrParam[nIndex++], EscapeLiteral(arrParam[nIndex++]));
                    }
                    break;
                case QueryID.DELETE_BY_CODE:
                    {
                        // Removes the single department whose Code is arrParam[0].
                        strQuery = string.Format("Delete From {0} where {1}={2}", "TbDepartment", "Code", arrParam[nIndex++]);
                    }
                    break;
                case QueryID.DELETE_ALL:
                    {
                        // Deletes every department except the one with Code 1, which therefore
                        // survives a full clear.
                        strQuery  = string.Format("Delete From {0} where {1}<>1", "TbDepartment", "Code");
                    }
                    break;
            }

            return strQuery;
        }
        #endregion

        #region "oracle query"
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
        #endregion

        #region "MsSql Query"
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
        #endregion

        #region "MySql Query"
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
        #endregion  
        #endregion

        /// <summary>
        /// Converts the value to text and doubles every single quote, so R'D becomes R''D inside
        /// the quoted literal. A null value gives an empty string.
        /// </summary>
        private static string EscapeLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #region "데이터 유무 체크용 쿼리"
        /// <summary>
        /// Reads the exact key "Code" from the map and returns a select of that Code from
        /// TbDepartment. Other keys are ignored. An absent, null or non-positive Code returns an
        /// empty string.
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
                        // Narrowing to a short throws OverflowException for values outside
                        // -32768..32767 and FormatException for non-numeric text.
                        nCode = Convert.ToInt16(kv.Value);
                        break;
                }
            }

            // Only a positive Code yields a query, so a Code of 0 returns an empty string.
            if (nCode > 0)
            {
                strQuery = string.Format("select {0} from {1} where {2}={3}", "Code", "TbDepartment", "Code", nCode);
            }

            return strQuery;
        }
        #endregion
        #endregion
    }
    #endregion
}
