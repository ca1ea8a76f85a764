using System.Globalization;

namespace ManagerClass
{
	public class CDBManager
	{
		/// <summary>
		/// Turns the current culture's decimal separator into '.', so a number printed as 0,005
		/// under a comma-decimal culture reaches the SQL text as 0.005.
		/// </summary>
		public static string RefineDecimalPointedValueString(string strValue)
		{
			return strValue.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
		}
	}
}
