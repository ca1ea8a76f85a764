/*
 * Builds SQL text for the TbOrigin table, which has a numeric Code and an OriginName.
 * GetFixedQuery dispatches on the database type byte to a builder, which turns the query ID and
 * positional parameters into a statement. In the MDB builder, text passes through EscapeQuote and
 * codes through ToCode before formatting. GetContainDataQuery builds a select by Code from a
 * key/value map, with no state shared across calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DBManager
{
public class Query_Origin
{
 /// <summary>
 /// Callers send the numeric value, so the order fixes the IDs: SELECT_COUNT=0 up to DELETE_ALL=6.
 /// </summary>
 public enum QueryID
 {

  SELECT_COUNT = 0,				SELECT_DEFAULT,				SELECT_ALL,				UPDATE_BY_CODE,				INSERT,				DELETE_BY_CODE,				DELETE_ALL

 }

 public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
 {
  string strQuery = "";

  // An unrecognised type byte leaves strQuery empty.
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
  // Quotes are doubled so the value cannot end its '...' literal early; null becomes ''.
  if (value == null)
   return "";
  return value.ToString().Replace("'", "''");
 }

 private long ToCode(object value)
 {
  // Text that is not a number throws FormatException; the code is formatted unquoted.
  return Convert.ToInt64(value);
 }

 private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
 {
  string strQuery = "";

  // IDs with no case, including SELECT_DEFAULT, produce the empty string.
  switch((QueryID)nQueryID)
  {
   case QueryID.SELECT_ALL:
 	strQuery = string.Format("Select * from {0} order by {1} ","TbOrigin","Code");
    break;

   case QueryID.SELECT_COUNT:
    strQuery = string.Format("Select count(*) From {0}", "TbOrigin");
    break;

   case QueryID.UPDATE_BY_CODE:
    // arrParam[0] is the name and arrParam[1] the code; ("Korea", 2) gives Update TbOrigin  set
    // OriginName='Korea' where Code=2.
    strQuery = string.Format("Update {0}  set {1}='{2}' where {3}={4}", 
						"TbOrigin",
                        "OriginName",
                        EscapeQuote(arrParam[0]),
                        "Code",
                        ToCode(arrParam[1]));
    break;

   case QueryID.INSERT:
    // The order here is code then name, the reverse of UPDATE_BY_CODE; a list shorter than two
    // items throws ArgumentOutOfRangeException.
    strQuery = string.Format("Insert into {0} ({1},{2}) Values ({3},'{4}')",
						"TbOrigin",
                        "Code",
                        "OriginName",
                        ToCode(arrParam[0]),
                        EscapeQuote(arrParam[1]));
    break;

   case QueryID.DELETE_BY_CODE:
	strQuery = string.Format("Delete from {0} where {1}={2}", "TbOrigin", "Code", ToCode(arrParam[0]));
   break;

   case QueryID.DELETE_ALL:
	strQuery = string.Format("Delete From {0}", "TbOrigin");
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

                // Only "Code" is acted on; its value is narrowed to a short, so values above 32767
                // throw OverflowException.
                switch (key)
                {
                    case "Code":
                        strCode = Convert.ToInt16(entry.Value);
                        break;
                }
  }

  // Non-positive or absent codes give the empty string; Code 4 gives select Code from TbOrigin
  // where Code=4.
  if (strCode > 0)
  {
   strQuery = string.Format("select {0} from {1} where {2}={3}", "Code", "TbOrigin", "Code", strCode);
  }

  return strQuery;
 }

}
}
