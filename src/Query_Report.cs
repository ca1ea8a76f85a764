/*
 * Builds SQL text for the report tables, each report kind having its own table constant.
 * GetFixedQuery routes by nDbType to a builder, which casts nQueryID to this class's own QueryID.
 * Only the MDB builder yields text, and each such statement either selects or deletes a whole
 * table, so none needs values from arrParam. Every other combination of type and ID returns an
 * empty string.
 */
using System;
using System.Collections;

namespace DBManager
{
    public class Query_Report
    {
        /// <summary>
        /// Ordinals run from SELECT_DEFAULT=0 to DELETE_ALL_DEPT=18, so nQueryID 2 means
        /// SELECT_SCALE and 11 means DELETE_ALL. These numbers differ from those of the ingredient
        /// and sale-message enums, and inserting a member shifts every later value.
        /// </summary>
        public enum QueryID
        {
            SELECT_DEFAULT,
            SELECT_ALL,
            SELECT_SCALE,
            SELECT_PLU,
            SELECT_GROUP,
            SELECT_CLERK,
            SELECT_HOURLY,
            SELECT_TAX,
            SELECT_DEPT,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_ALL,
            DELETE_ALL_SCALE,
            DELETE_ALL_PLU,
            DELETE_ALL_GROUP,
            DELETE_ALL_CLERK,
            DELETE_ALL_HOURLY,
            DELETE_ALL_TAX,
            DELETE_ALL_DEPT
        }


        /// <summary>
        /// Dispatches the same way as the ingredient class: an unknown nDbType returns an empty
        /// string, and arrParam is handed through to the chosen builder.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch (nDbType)
            {
                case DBDefine.DBType.DB_TYPE_MDB:
                    {
                        strQuery = GetQuery_MDB(nQueryID, arrParam);
                        break;
                    }
                case DBDefine.DBType.DB_TYPE_ORACLE:
                    {
                        strQuery = GetQuery_Oracle(nQueryID, arrParam);
                        break;
                    }
                case DBDefine.DBType.DB_TYPE_MSSQL:
                    {
                        strQuery = GetQuery_MsSQL(nQueryID, arrParam);
                        break;
                    }
                case DBDefine.DBType.DB_TYPE_MYSQL:
                    {
                        strQuery = GetQuery_MySql(nQueryID, arrParam);
                        break;
                    }
            }

            return strQuery;
        }



        /// <summary>
        /// Covers seven report selects and seven per-table deletes. SELECT_DEFAULT, SELECT_ALL,
        /// UPDATE_BY_CODE, INSERT and DELETE_ALL have no case here and return an empty string, so
        /// clearing every report table through this class takes seven separate calls.
        /// </summary>
        private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";


            switch ((QueryID)nQueryID)
            {
                // The selects have no order by clause, so rows come back in whatever order the
                // database returns.
                case QueryID.SELECT_SCALE:
                    {
                        strQuery = System.String.Format("Select * From {0}", DBDefine.CTable.NAME_REPORT_SCALE);
                        break;
                    }
                case QueryID.SELECT_PLU:
                    {
                        strQuery = System.String.Format("Select * From {0}", DBDefine.CTable.NAME_REPORT_PLU);
                        break;
                    }
                case QueryID.SELECT_GROUP:
                    {
                        strQuery = System.String.Format("Select * From {0}", DBDefine.CTable.NAME_REPORT_GROUP);
                        break;
                    }
                case QueryID.SELECT_CLERK:
                    {
                        strQuery = System.String.Format("Select * From {0}", DBDefine.CTable.NAME_REPORT_CLERK);
                        break;
                    }
                case QueryID.SELECT_HOURLY:
                    {
                        strQuery = System.String.Format("Select * From {0}", DBDefine.CTable.NAME_REPORT_HOURLY);
                        break;
                    }
                case QueryID.SELECT_TAX:
                    {
                        strQuery = System.String.Format("Select * From {0}", DBDefine.CTable.NAME_REPORT_TAX);
                        break;
                    }
                // Reads the table named by NAME_REPORT_DEPART, the same table that DELETE_ALL_DEPT
                // clears.
                case QueryID.SELECT_DEPT:
                    {
                        strQuery = System.String.Format("Select * From {0}", DBDefine.CTable.NAME_REPORT_DEPART);
                        break;
                    }
                // Uses the Access form Delete * From. With no where clause, it empties the whole
                // table.
                case QueryID.DELETE_ALL_SCALE:
                    {
                        strQuery = System.String.Format("Delete * From {0}", DBDefine.CTable.NAME_REPORT_SCALE);
                        break;
                    }
                case QueryID.DELETE_ALL_PLU:
                    {
                        strQuery = System.String.Format("Delete * From {0}", DBDefine.CTable.NAME_REPORT_PLU);
                        break;
                    }
                case QueryID.DELETE_ALL_GROUP:
                    {
                        strQuery = System.String.Format("Delete * From {0}", DBDefine.CTable.NAME_REPORT_GROUP);
                        break;
                    }
                case QueryID.DELETE_ALL_CLERK:
                    {
                        strQuery = System.String.Format("Delete * From {0}", DBDefine.CTable.NAME_REPORT_CLERK);
                        break;
                    }
                case QueryID.DELETE_ALL_HOURLY:
                    {
                        strQuery = System.String.Format("Delete * From {0}", DBDefine.CTable.NAME_REPORT_HOURLY);
                        break;
                    }
                case QueryID.DELETE_ALL_TAX:
                    {
                        strQuery = System.String.Format("Delete * From {0}", DBDefine.CTable.NAME_REPORT_TAX);
                        break;
                    }
                case QueryID.DELETE_ALL_DEPT:
                    {
                        strQuery = System.String.Format("Delete * From {0}", DBDefine.CTable.NAME_REPORT_DEPART);
                        break;
                    }
            }

            return strQuery;
        }


        /// <summary>
        /// Has cases only for SELECT_DEFAULT, UPDATE_BY_CODE, INSERT and DELETE_ALL, and each
        /// breaks without assigning, so the result is an empty string for any ID. The MsSQL and
        /// MySql builders below match this.
        /// </summary>
        private string GetQuery_Oracle(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";


            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
                    {
                        break;
                    }
                case QueryID.UPDATE_BY_CODE:
                    {
                        break;
                    }
                case QueryID.INSERT:
                    {
                        break;
                    }
                case QueryID.DELETE_ALL:
                    {
                        break;
                    }
            }

            return strQuery;
        }

        private string GetQuery_MsSQL(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
                    {
                        break;
                    }
                case QueryID.UPDATE_BY_CODE:
                    {
                        break;
                    }
                case QueryID.INSERT:
                    {
                        break;
                    }
                case QueryID.DELETE_ALL:
                    {
                        break;
                    }
            }
            return strQuery;
        }

        private string GetQuery_MySql(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                case QueryID.SELECT_DEFAULT:
                    {
                        break;
                    }
                case QueryID.UPDATE_BY_CODE:
                    {
                        break;
                    }
                case QueryID.INSERT:
                    {
                        break;
                    }
                case QueryID.DELETE_ALL:
                    {
                        break;
                    }
            }
            return strQuery;
        }

    }
}
