/*
 * Builds SQL text for the sale-message table in the same shape as the ingredient queries.
 * GetFixedQuery dispatches on nDbType, and only the MDB builder turns a query ID into a statement,
 * using values from arrParam. GetContainDataQuery turns a code taken from a field map into a
 * lookup. Unmatched database types or IDs give an empty string, and no state is kept between
 * calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DBManager
{
    public class Query_SaleMsg
    {
        /// <summary>
        /// Members are in the same order as the ingredient enum, so the ordinals agree:
        /// SELECT_COUNT=0, SELECT_ALL=2, DELETE_ALL=6.
        /// </summary>
        public enum QueryID
        {
            SELECT_COUNT,
            SELECT_DEFAULT,
            SELECT_ALL,
            UPDATE_BY_CODE,
            INSERT,
            DELETE_BY_CODE,
            DELETE_ALL
        }

        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch (nDbType)
            {
                case DBDefine.DBType.DB_TYPE_MDB:
                    {
                        strQuery = GetFixedQuery_MDB(nQueryID, arrParam);
                        break;
                    }
                case DBDefine.DBType.DB_TYPE_ORACLE:
                    {
                        strQuery = GetFixedQuery_Oracle(nQueryID, arrParam);
                        break;
                    }
                case DBDefine.DBType.DB_TYPE_MSSQL:
                    {
                        strQuery = GetFixedQuery_MsSQL(nQueryID, arrParam);
                        break;
                    }
                case DBDefine.DBType.DB_TYPE_MYSQL:
                    {
                        strQuery = GetFixedQuery_MySql(nQueryID, arrParam);
                        break;
                    }
            }

            return strQuery;
        }


		/// <summary>
		/// SELECT_DEFAULT has no case here, so it and any out-of-range ID return an empty string.
		/// </summary>
		private string GetFixedQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

			switch ((QueryID)nQueryID)
			{
			case QueryID.SELECT_ALL :
				{
                    strQuery = System.String.Format("Select * From {0} Order by {1}", DBDefine.CTable.NAME_SALEMSG, DbField_SaleMsg.SALEMSG_CODE);
					break;
				}
			// Returns a one-row, one-column result holding the number of messages.
			case QueryID.SELECT_COUNT :
				{
                    strQuery = System.String.Format("Select count(*) From {0}", DBDefine.CTable.NAME_SALEMSG);
					break;
				}
			// The text is arrParam[0] and the code is arrParam[1]. Quotes in the text are doubled,
			// so it's becomes it''s and stays inside the literal.
			case QueryID.UPDATE_BY_CODE:
				{
                    strQuery = System.String.Format("Update {0}  set {1}='{2}' where {3}={4}",
                        DBDefine.CTable.NAME_SALEMSG, DbField_SaleMsg.SALEMSG_TEXT, Convert.ToString(arrParam[0]).Replace("'", "''"),
                        DbField_SaleMsg.SALEMSG_CODE, Convert.ToInt64(arrParam[1]));
					break;
				}
			// The order is reversed here: the code is at arrParam[0] and the text at arrParam[1].
			case QueryID.INSERT:
				{
                    strQuery = System.String.Format("Insert into {0} ({1},{2}) Values ({3},'{4}')",
                        DBDefine.CTable.NAME_SALEMSG, DbField_SaleMsg.SALEMSG_CODE, DbField_SaleMsg.SALEMSG_TEXT, Convert.ToInt64(arrParam[0]), Convert.ToString(arrParam[1]).Replace("'", "''"));
					break;
				}
			// The code goes through Convert.ToInt64, so a non-numeric value throws FormatException
			// before any SQL is built.
			case QueryID.DELETE_BY_CODE :
				{
                    strQuery = System.String.Format("Delete from {0} where {1}={2}",
                        DBDefine.CTable.NAME_SALEMSG, DbField_SaleMsg.SALEMSG_CODE, Convert.ToInt64(arrParam[0]));
					break;
				}
			case QueryID.DELETE_ALL :
				{
                    strQuery = System.String.Format("Delete From {0}", DBDefine.CTable.NAME_SALEMSG);
					break;
				}
			}        

            return strQuery;
        }

		/// <summary>
		/// Every case breaks without assigning, so this builder, like the MsSQL and MySql builders,
		/// returns an empty string for any ID.
		/// </summary>
		private string GetFixedQuery_Oracle(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

			switch ((QueryID)nQueryID)
			{
				case QueryID.SELECT_DEFAULT :
				{

					break;
				}
				case QueryID.SELECT_ALL :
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
				case QueryID.DELETE_BY_CODE :
				{

					break;
				}
			}        

            return strQuery;
        }

		private string GetFixedQuery_MsSQL(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

			switch ((QueryID)nQueryID)
			{
				case QueryID.SELECT_DEFAULT :
				{

					break;
				}
				case QueryID.SELECT_ALL :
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
				case QueryID.DELETE_BY_CODE :
				{

					break;
				}
			}        

            return strQuery;
        }

		private string GetFixedQuery_MySql(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

			switch ((QueryID)nQueryID)
			{
				case QueryID.SELECT_DEFAULT :
				{

					break;
				}
				case QueryID.SELECT_ALL :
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
				case QueryID.DELETE_BY_CODE :
				{

					break;
				}
			}        

            return strQuery;
        }


        /// <summary>
        /// Finds the code entry in mapData and, when the code is positive, returns a select of that
        /// code. Otherwise it returns an empty string.
        /// </summary>
        public string GetContainDataQuery(Dictionary<string, Object> mapData)
        {
            string strQuery = "";
           
			short nCode = 0;
                

                foreach (KeyValuePair<string, Object> kv in mapData)
                {
                    string strField = kv.Key;


					if (strField == DbField_SaleMsg.SALEMSG_CODE)
					{
						// Convert.ToInt16 throws OverflowException above 32767, so a code that the
						// INSERT path accepts as a long may fail here.
						nCode = Convert.ToInt16(kv.Value);
					}

                }

			if (nCode > 0)
			{
                strQuery = String.Format("select {0} from {1} where {2}={3}",
                    DbField_SaleMsg.SALEMSG_CODE, DBDefine.CTable.NAME_SALEMSG,
                   DbField_SaleMsg.SALEMSG_CODE, nCode
                   );
             }    
             

            return strQuery;
        }

    }
}
