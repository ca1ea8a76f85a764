/*
 * Builds SQL text for the TbMovie table, keyed by a numeric Code with a MovieName column.
 * GetFixedQuery routes on the database type byte to a per-type builder, passing along the query ID
 * and parameter list. The MDB builder fills in the statement, escaping text with EscapeQuote and
 * converting codes with ToCode. GetContainDataQuery builds a Code lookup from a map. No fields are
 * shared, so the calls are independent.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DBManager
{
public class Query_Movie
{
 /// <summary>
 /// The int passed to GetFixedQuery is cast to this enum, so SELECT_COUNT=0, SELECT_DEFAULT=1 and
 /// so on up to DELETE_ALL=6.
 /// </summary>
 public enum QueryID
 {

  SELECT_COUNT = 0,				SELECT_DEFAULT,				SELECT_ALL,				UPDATE_BY_CODE,				INSERT,				DELETE_BY_CODE,				DELETE_ALL

 }

 public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
 {
  string strQuery = "";

  // Any other type byte falls through and the empty string is returned.
  switch(nDbType)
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

 private string EscapeQuote(object value)
 {
  // Each ' becomes '' so the text stays inside its SQL string literal; null is written as an empty
  // literal.
  if (value == null)
   return "";
  return value.ToString().Replace("'", "''");
 }

 private long ToCode(object value)
 {
  // Throws FormatException on non-numeric text and OverflowException past the long range.
  return Convert.ToInt64(value);
 }

 private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
 {
  string strQuery = "";
  // nPos walks arrParam in order; C# evaluates the Format arguments left to right, so the first
  // nPos++ reads index 0 and the second reads index 1.
  int	nPos = 0;

  switch((QueryID)nQueryID)
  {
   case QueryID.SELECT_COUNT:
   strQuery = string.Format("Select count(*) From {0}", "TbMovie");
   break;

   case QueryID.SELECT_ALL:
	strQuery = string.Format("Select * from {0} order by {1} ","TbMovie","Code");
   break;

   case QueryID.UPDATE_BY_CODE:
    // Name first, then code: ("Action", 7) gives Update TbMovie  set MovieName='Action' where
    // Code=7.
    strQuery = string.Format("Update {0}  set {1}='{2}' where {3}={4}", 
						"TbMovie",
                        "MovieName",
                        EscapeQuote(arrParam[nPos++]),
                        "Code",
                        ToCode(arrParam[nPos++]));
    break;

   case QueryID.INSERT:
    // Here the code comes first and the name second, the opposite of the update order.
    strQuery = string.Format("Insert into {0} ({1},{2}) Values ({3},'{4}')",
						"TbMovie",
                        "Code",
                        "MovieName",
                        ToCode(arrParam[nPos++]),
                        EscapeQuote(arrParam[nPos++]));
    break;

   case QueryID.DELETE_BY_CODE:
	// This case reads index 0 directly rather than through nPos.
	strQuery = string.Format("Delete from {0} where {1}={2}", "TbMovie", "Code", ToCode(arrParam[0]));
   break;

   case QueryID.DELETE_ALL:
	strQuery = string.Format("Delete From {0}", "TbMovie");
   break;

  }

  return strQuery;
 }

 private string GetQuery_Oracle(int nQueryID, ArrayList arrParam)
 {
  string strQuery = "";

  switch((QueryID)nQueryID)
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

  switch((QueryID)nQueryID)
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

  switch((QueryID)nQueryID)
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

 public string GetContainDataQuery(Dictionary<String, Object> mapData)
 {
  string strQuery = "";

  short strCode = 0;

  foreach(KeyValuePair<string, Object> entry in mapData)
  {
   string key = entry.Key;

                // Keys other than "Code" have no effect; a Code value outside the short range
                // makes Convert.ToInt16 throw.
                switch (key)
                {
                    case "Code":
                        strCode = Convert.ToInt16(entry.Value);
                        break;
                }
  }

  // Zero, a negative code or no "Code" key gives the empty string; Code 12 gives select Code from
  // TbMovie where Code=12.
  if (strCode > 0)
  {
   strQuery = string.Format("select {0} from {1} where {2}={3}", "Code", "TbMovie", "Code", strCode);
  }

  return strQuery;
 }

}
}
