/*
 * Builds SQL text for the global discount table, where a row is addressed by DeptNo and PluNo.
 * GetFixedQuery switches on the DBType constants. The engine 1 builder handles select-all, count,
 * update and delete, reading arrParam by position; any other ID or engine yields an empty string.
 * GetContainDataQuery builds its existence check on PluType instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DBManager
{
	public class Query_GlobalDiscount
	{
		/// <summary>
		/// SELECT_DEFAULT is 0 and SELECT_COUNT is 1 here, the reverse of the other Query_ classes,
		/// so callers must use this enum's numbers.
		/// </summary>
		public enum QueryID
		{
			SELECT_DEFAULT,
			SELECT_COUNT,
			SELECT_FOR_KEYPAD,
			SELECT_ALL,
			SELECT_BY_CODE,
			SELECT_BY_NAME,
			SELECT_PLUALL,
			SELECT_PLU_BY_CODE,
			UPDATE_BY_CODE,
			INSERT,
			DELETE_BY_CODE,
			DELETE_ALL
		}

		public string GetFixedQuery(byte nDbType, int nQueryID, ArrayList arrParam)
		{
			string result = "";
			switch (nDbType)
			{
			case DBDefine.DBType.DB_TYPE_MDB:
				result = GetFixedQuery_MDB(nQueryID, arrParam);
				break;
			case DBDefine.DBType.DB_TYPE_ORACLE:
				result = GetFixedQuery_Oracle(nQueryID, arrParam);
				break;
			case DBDefine.DBType.DB_TYPE_MSSQL:
				result = GetFixedQuery_MsSQL(nQueryID, arrParam);
				break;
			case DBDefine.DBType.DB_TYPE_MYSQL:
				result = GetFixedQuery_MySql(nQueryID, arrParam);
				break;
			}
			return result;
		}

		private string GetFixedQuery_MDB(int nQueryID, ArrayList arrParam)
		{
			string result = "";
			int num = 0;
			switch ((QueryID)nQueryID)
			{
			case QueryID.SELECT_ALL:
				result = $"Select * From {DBDefine.CTable.NAME_GLOBAL_DISCOUNT} order by PluType";
				break;
			case QueryID.SELECT_COUNT:
				result = $"Select count(*) From {DBDefine.CTable.NAME_GLOBAL_DISCOUNT}";
				break;
			case QueryID.UPDATE_BY_CODE:
			{
				result = $"Update {DBDefine.CTable.NAME_GLOBAL_DISCOUNT} ";
				// Update expects 21 items: [0..6] PluName, PluType, DCType, Target1, Value1,
				// Target2, Value2; [7..10] BeginDate, EndDate, BeginTime, EndTime; [11..17] Sunday
				// to Saturday; [18] FSP; [19] DeptNo; [20] PluNo.
				result += $" set PluName='{EscapeText(arrParam[num++])}',PluType={arrParam[num++]},DCType={arrParam[num++]},Target1='{EscapeText(arrParam[num++])}',Value1='{EscapeText(arrParam[num++])}',Target2='{EscapeText(arrParam[num++])}',Value2='{EscapeText(arrParam[num++])}', ";
				// Only DBNull.Value writes SQL null; a C# null fails this check and becomes an
				// empty quoted value ''. The branches read arrParam[num] without advancing it, so
				// the num++ after each block keeps later slots aligned.
				if (arrParam[num] == DBNull.Value)
				{
					result += " BeginDate=null,";
				}
				else
				{
					result += $" BeginDate = '{EscapeText(arrParam[num])}',";
				}
				num++;
				if (arrParam[num] == DBNull.Value)
				{
					result += " EndDate=null,";
				}
				else
				{
					result += $" EndDate='{EscapeText(arrParam[num])}',";
				}
				num++;
				if (arrParam[num] == DBNull.Value)
				{
					result += " BeginTime=null,";
				}
				else
				{
					result += $" BeginTime='{EscapeText(arrParam[num])}',";
				}
				num++;
				if (arrParam[num] == DBNull.Value)
				{
					result += " EndTime=null,";
				}
				else
				{
					result += $" EndTime='{EscapeText(arrParam[num])}',";
				}
				num++;
				// Day flags and FSP go in unquoted, so each must already be text the column
				// accepts as a bare value.
				result += $" Sunday={arrParam[num++]}, Monday={arrParam[num++]}, Tuesday={arrParam[num++]}, Wednesday={arrParam[num++]}, Thursday={arrParam[num++]}, Friday={arrParam[num++]}, Saturday={arrParam[num++]}, FSP={arrParam[num++]}";
				result += $" where DeptNo={arrParam[num++]} and PluNo={arrParam[num++]}";
				break;
			}
			case QueryID.DELETE_BY_CODE:
				// Delete reads [0] DeptNo and [1] PluNo, the same key that the update ends with.
				result = $"Delete From {DBDefine.CTable.NAME_GLOBAL_DISCOUNT} where DeptNo={arrParam[num++]} and PluNo={arrParam[num++]}";
				break;
			}
			return result;
		}

		private static string EscapeText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		private string GetFixedQuery_Oracle(int nQueryID, ArrayList arrParam)
		{
			string result = "";
			switch ((QueryID)nQueryID)
			{
			default:
				return result;
			case QueryID.SELECT_DEFAULT:
				return result;
			}
		}

		private string GetFixedQuery_MsSQL(int nQueryID, ArrayList arrParam)
		{
			string result = "";
			switch ((QueryID)nQueryID)
			{
			default:
				return result;
			case QueryID.SELECT_DEFAULT:
				return result;
			}
		}

		private string GetFixedQuery_MySql(int nQueryID, ArrayList arrParam)
		{
			string result = "";
			switch ((QueryID)nQueryID)
			{
			default:
				return result;
			case QueryID.SELECT_DEFAULT:
				return result;
			}
		}

		public string GetContainDataQuery(Dictionary<string, object> mapData)
		{
			string result = "";
			int num = 0;
			foreach (KeyValuePair<string, object> mapDatum in mapData)
			{
				string key = mapDatum.Key;
				// The value passes through Convert.ToInt16, so a PluType above 32767 throws even
				// though num is an int. A zero, negative or absent PluType gives an empty string.
				// Example: PluType 3 gives select PluType from TbGlobalDiscount where PluType=3.
				if (key == "PluType")
				{
					num = Convert.ToInt16(mapDatum.Value);
				}
			}
			if (num > 0)
			{
				result = $"select PluType from {DBDefine.CTable.NAME_GLOBAL_DISCOUNT} where PluType={num}";
			}
			return result;
		}
	}
}
