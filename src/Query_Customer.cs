/*
 * Builds SQL text for the customer table from a query number and a positional parameter list.
 * GetFixedQuery picks a builder by engine code (1 to 4, as in DBType), and that builder switches
 * on QueryID. For engine 1 it assembles select, count, update, insert and delete statements by
 * string interpolation: text fields are quoted and escaped, and numeric fields are inserted as
 * they are. GetContainDataQuery builds an existence check from a column-to-value map. Unknown
 * engine codes and unhandled IDs yield an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DBManager
{
	public class Query_Customer
	{
		/// <summary>
		/// Numbered from 0 in this order, so a caller passing 3 gets UPDATE_BY_CODE here.
		/// Query_GlobalDiscount orders its IDs differently, so the same integer means another query
		/// there.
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
			string result = "";
			int num = (int)nDbType;
			if (num == 1)
			{
				result = GetQuery_MDB(nQueryID, arrParam);
			}
			else if (num == 2)
			{
				result = GetQuery_Oracle(nQueryID, arrParam);
			}
			else if (num == 3)
			{
				result = GetQuery_MsSQL(nQueryID, arrParam);
			}
			else if (num == 4)
			{
				result = GetQuery_MySql(nQueryID, arrParam);
			}
			return result;
		}

		private string GetQuery_MDB(int nQueryID, ArrayList arrParam)
		{
			string result = "";
			int num = 0;
			switch ((QueryID)nQueryID)
			{
			case QueryID.SELECT_ALL:
				result = $"Select * from {DBDefine.CTable.NAME_CUSTOMER} order by Code ";
				break;
			case QueryID.SELECT_COUNT:
				result = $"Select count(*) From {DBDefine.CTable.NAME_CUSTOMER}";
				break;
			case QueryID.UPDATE_BY_CODE:
				result = $"Update {DBDefine.CTable.NAME_CUSTOMER} set ";
				// For this update, arrParam holds CustomerName, Telephone, CreditLimit, Address1,
				// Address2, Address3, then Code. num++ advances left to right, and a shorter list
				// throws ArgumentOutOfRangeException.
				result += $"CustomerName='{EscapeText(arrParam[num++])}',";
				result += $"Telephone='{EscapeText(arrParam[num++])}',";
				result += $"CreditLimit={arrParam[num++]},";
				result += $"Address1='{EscapeText(arrParam[num++])}',";
				result += $"Address2='{EscapeText(arrParam[num++])}',";
				result += $"Address3='{EscapeText(arrParam[num++])}' ";
				result += $"Where Code={arrParam[num++]}";
				break;
			case QueryID.INSERT:
				result = $"Insert into {DBDefine.CTable.NAME_CUSTOMER}";
				result += " (Code,CustomerName,Telephone,CreditLimit,Address1,Address2,Address3) ";
				// Insert takes Code first, then the same six fields in update order, seven items
				// in all.
				result += $"Values ({arrParam[num++]},'{EscapeText(arrParam[num++])}','{EscapeText(arrParam[num++])}',{arrParam[num++]},'{EscapeText(arrParam[num++])}','{EscapeText(arrParam[num++])}','{EscapeText(arrParam[num++])}')";
				break;
			case QueryID.DELETE_BY_CODE:
				result = $"Delete from {DBDefine.CTable.NAME_CUSTOMER} where Code={arrParam[0]}";
				break;
			case QueryID.DELETE_ALL:
				result = $"Delete From {DBDefine.CTable.NAME_CUSTOMER}";
				break;
			}
			return result;
		}

		/// <summary>
		/// Doubles each single quote so text stays inside one SQL literal, turning it's into it''s;
		/// Convert.ToString maps null to an empty string.
		/// </summary>
		private static string EscapeText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		private string GetQuery_Oracle(int nQueryID, ArrayList arrParam)
		{
			string result = "";
			switch ((QueryID)nQueryID)
			{
			default:
				return result;
			case QueryID.SELECT_DEFAULT:
			case QueryID.SELECT_ALL:
			case QueryID.UPDATE_BY_CODE:
			case QueryID.INSERT:
			case QueryID.DELETE_BY_CODE:
				return result;
			}
		}

		private string GetQuery_MsSQL(int nQueryID, ArrayList arrParam)
		{
			string result = "";
			switch ((QueryID)nQueryID)
			{
			default:
				return result;
			case QueryID.SELECT_DEFAULT:
			case QueryID.SELECT_ALL:
			case QueryID.UPDATE_BY_CODE:
			case QueryID.INSERT:
			case QueryID.DELETE_BY_CODE:
				return result;
			}
		}

		private string GetQuery_MySql(int nQueryID, ArrayList arrParam)
		{
			string result = "";
			switch ((QueryID)nQueryID)
			{
			default:
				return result;
			case QueryID.SELECT_DEFAULT:
			case QueryID.SELECT_ALL:
			case QueryID.UPDATE_BY_CODE:
			case QueryID.INSERT:
			case QueryID.DELETE_BY_CODE:
				return result;
			}
		}

		public string GetContainDataQuery(Dictionary<string, object> mapData)
		{
			string result = "";
			short num = 0;
			foreach (KeyValuePair<string, object> mapDatum in mapData)
			{
				string key = mapDatum.Key;
				// Keys compare case-sensitively. A Code above 32767 makes Convert.ToInt16 throw,
				// and a missing, zero or negative Code leaves the result empty. Example: Code 12
				// gives select Code from TbCustomer where Code=12.
				if (key == "Code")
				{
					num = Convert.ToInt16(mapDatum.Value);
				}
			}
			if (num > 0)
			{
				result = $"select Code from {DBDefine.CTable.NAME_CUSTOMER} where Code={num}";
			}
			return result;
		}
	}
}
