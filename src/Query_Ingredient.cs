/*
 * Builds SQL text for the ingredient table. GetFixedQuery picks a builder by nDbType, and that
 * builder reads nQueryID as a QueryID ordinal and formats a statement, taking any values it needs
 * from arrParam. Only the MDB builder produces text. The Oracle, MS SQL and MySQL builders return
 * an empty string for every ID, as does any unmatched type or ID, so callers must treat an empty
 * string as no query. GetContainDataQuery works on its own: it pulls the code from a
 * field-to-value map and builds a lookup for it. The class keeps no state between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DBManager
{
    public class Query_Ingredient
    {
        /// <summary>
        /// Members take the default ordinals SELECT_COUNT=0 through DELETE_ALL=6, and GetFixedQuery
        /// receives them as a plain int, so passing 2 means SELECT_ALL here. The same number means
        /// something else in the report enum, so callers must cast from this enum, and reordering
        /// members changes what every caller asks for.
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

        /// <summary>
        /// Returns the statement for the given database type and query ID. arrParam must hold the
        /// values the chosen ID reads, at the indexes the MDB builder uses.
        /// </summary>
        public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            // A type that matches none of the four constants leaves strQuery empty rather than
            // throwing.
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
        /// Each case formats table and field constants into a fixed template. SELECT_DEFAULT and
        /// any ID outside the enum match no case and yield an empty string.
        /// </summary>
        private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
        {
            string strQuery = "";

            switch ((QueryID)nQueryID)
            {
                // Orders by the code column, so rows come back sorted by code rather than in
                // whatever order the database returns.
                case QueryID.SELECT_ALL:
                    {
                        strQuery = System.String.Format("Select * from {0} order by {1} ",
                            DBDefine.CTable.NAME_INGREDIENT, DbField_Ingredient.INGREDIENT_CODE);
                        break;
                    }
                case QueryID.SELECT_COUNT:
                    {
                        strQuery = System.String.Format("Select count(*) From {0}", DBDefine.CTable.NAME_INGREDIENT);
                        break;
                    }
                // Expects the new text at arrParam[0] and the code at arrParam[1], the reverse of
                // INSERT. Swapping them makes Convert.ToInt64 parse the text, which throws
                // FormatException unless the text is numeric.
                case QueryID.UPDATE_BY_CODE:
                    {
                        // Doubling each single quote keeps the text one SQL literal, so it's
                        // becomes it''s. The code is formatted from a long and goes in unquoted.
                        strQuery = System.String.Format("Update {0}  set {1}='{2}' where {3}={4}",
                            DBDefine.CTable.NAME_INGREDIENT, DbField_Ingredient.INGREDIENT_TEXT, Convert.ToString(arrParam[0]).Replace("'", "''"),
                            DbField_Ingredient.INGREDIENT_CODE, Convert.ToInt64(arrParam[1]));
                        break;
                    }
                // Takes the code first, at arrParam[0], and the text at arrParam[1]. With fewer
                // than two entries the ArrayList indexer throws ArgumentOutOfRangeException.
                case QueryID.INSERT:
                    {
                        strQuery = System.String.Format("Insert into {0} ({1},{2}) Values ({3},'{4}')",
                            DBDefine.CTable.NAME_INGREDIENT, DbField_Ingredient.INGREDIENT_CODE, DbField_Ingredient.INGREDIENT_TEXT, Convert.ToInt64(arrParam[0]), Convert.ToString(arrParam[1]).Replace("'", "''"));
                        break;
                    }
                // Removes the rows whose code equals arrParam[0].
                case QueryID.DELETE_BY_CODE:
                    {
                        strQuery = System.String.Format("Delete from {0} where {1}={2}",
                            DBDefine.CTable.NAME_INGREDIENT, DbField_Ingredient.INGREDIENT_CODE, Convert.ToInt64(arrParam[0]));
                        break;
                    }
                // Has no where clause, so every ingredient row is removed.
                case QueryID.DELETE_ALL:
                    {
                        strQuery = System.String.Format("Delete From {0}", DBDefine.CTable.NAME_INGREDIENT);
                        break;
                    }
            }

            return strQuery;
        }

        /// <summary>
        /// Every case breaks without assigning, so this builder returns an empty string for any ID.
        /// The MsSQL and MySql builders below behave the same way.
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
                case QueryID.SELECT_ALL:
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
                case QueryID.DELETE_BY_CODE:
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
                case QueryID.SELECT_ALL:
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
                case QueryID.DELETE_BY_CODE:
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
                case QueryID.SELECT_ALL:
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
                case QueryID.DELETE_BY_CODE:
                    {
                        break;
                    }
            }

            return strQuery;
        }


        /// <summary>
        /// Returns a query that selects the code column for the code found in mapData, so any row
        /// in its result shows that code is present. Other entries in the map do not affect the
        /// query.
        /// </summary>
        public string GetContainDataQuery(Dictionary<string, Object> mapData)
        {
            string strQuery = "";

            // Stays 0 when the map has no code entry, which later makes the method return an empty
            // string.
            short nCode = 0;


            foreach (KeyValuePair<string, Object> kv in mapData)
            {
                string strField = kv.Key;


                if (strField == DbField_Ingredient.INGREDIENT_CODE)
                {
                    // Convert.ToInt16 throws OverflowException for values outside -32768..32767
                    // and FormatException for non-numeric strings, so a code the long-based
                    // builders accept can still fail here. A null value converts to 0.
                    nCode = Convert.ToInt16(kv.Value);
                }

            }

            // Zero and negative codes count as absent: a map holding code 0 gives an empty string,
            // while code 15 gives a select ending in =15.
            if (nCode > 0)
            {
                strQuery = String.Format("select {0} from {1} where {2}={3}",
                    DbField_Ingredient.INGREDIENT_CODE, DBDefine.CTable.NAME_INGREDIENT,
                   DbField_Ingredient.INGREDIENT_CODE, nCode
                   );
            }


            return strQuery;
        }

    }
}
