/*
 * Builds SQL text for the TbGroup table, which has a numeric Code and a GroupName. GetFixedQuery
 * picks a builder by database type and passes it the query ID and a positional parameter list. The
 * MDB builder fills in the statement, sending names through EscapeQuote and codes through ToCode.
 * GetContainDataQuery separately builds a lookup by Code from a key/value map. No state is kept
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DBManager
{
public class Query_Group
{
 /// <summary>
 /// Callers pass these as plain ints, so the numbering matters: SELECT_COUNT is 0 and the rest
 /// count up to DELETE_ALL at 6.
 /// </summary>
 public enum QueryID
 {

  SELECT_COUNT = 0,				SELECT_DEFAULT,				SELECT_ALL,				UPDATE_BY_CODE,				INSERT,				DELETE_BY_CODE,				DELETE_ALL

 }

 public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
 {
  string strQuery = "";

  // A type byte that matches none of the four cases leaves the result as the empty string.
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
  // Doubling each single quote keeps the value inside its '...' literal, so O'Neil becomes
  // O''Neil; null becomes an empty literal.
  if (value == null)
   return "";
  return value.ToString().Replace("'", "''");
 }

 private long ToCode(object value)
 {
  // Non-numeric text throws FormatException; the resulting number is written into the SQL without
  // quotes.
  return Convert.ToInt64(value);
 }

 private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
 {
  string strQuery = "";

  // An ID with no case here, such as SELECT_DEFAULT, returns the empty string.
  switch((QueryID)nQueryID)
  {
   case QueryID.SELECT_ALL:
 	strQuery = string.Format("Select * from {0} order by {1}","TbGroup","Code");
    break;

   case QueryID.SELECT_COUNT:
   strQuery = string.Format("Select count(*) From {0}", "TbGroup");
   break;

   case QueryID.UPDATE_BY_CODE:
    // arrParam[0] is the new name and arrParam[1] the code; ("Drama", 3) gives Update TbGroup  set
    // GroupName='Drama' where Code=3.
    strQuery = string.Format("Update {0}  set {1}='{2}' where {3}={4}", 
						"TbGroup",
                        "GroupName",
                        EscapeQuote(arrParam[0]),
                        "Code",
                        ToCode(arrParam[1]));
    break;

   case QueryID.INSERT:
    // The parameter order is the reverse of UPDATE_BY_CODE: arrParam[0] is the code and
    // arrParam[1] the name.
    strQuery = string.Format("Insert into {0} ({1},{2}) Values ({3},'{4}')",
						"TbGroup",
                        "Code",
                        "GroupName",
                        ToCode(arrParam[0]),
                        EscapeQuote(arrParam[1]));
    break;

   case QueryID.DELETE_BY_CODE:
	strQuery = string.Format("Delete from {0} where {1}={2}", "TbGroup", "Code", ToCode(arrParam[0]));
   break;

   case QueryID.DELETE_ALL:
	strQuery = string.Format("Delete From {0}", "TbGroup");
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

                // Only the "Code" key is read and all other keys are ignored; its value must fit a
                // short, or Convert.ToInt16 throws OverflowException.
                switch (key)
                {
                    case "Code":
                        strCode = Convert.ToInt16(entry.Value);
                        break;
                }
  }

  // A missing, zero or negative code yields the empty string; Code 5 gives select Code from
  // TbGroup where Code=5.
  if (strCode > 0)
  {
   strQuery = string.Format("select {0} from {1} where {2}={3}", "Code", "TbGroup", "Code", strCode);
  }

  return strQuery;
 }

}
}
