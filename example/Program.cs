using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using DBManager;
using DBManager.DBDefine;

// Asks a few builders for their Access SQL text and prints it.
class Program
{
    static void Main()
    {
        // A comma-decimal culture: the tare value 0.005 is printed as "0,005" before it reaches the builder.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        Console.WriteLine(new Query_Tare().GetFixedQuery(DBType.DB_TYPE_MDB, (int)Query_Tare.QueryID.INSERT,
            new ArrayList { 7, 0.005m, "Kim's tray" }));

        // A discount with no end date: DBNull gives an unquoted null.
        Console.WriteLine(new Query_Discount().GetFixedQuery(DBType.DB_TYPE_MDB, (int)Query_Discount.QueryID.UPDATE_BY_CODE,
            new ArrayList { "Apples", 1, 2, "10", "1.5", "", "", "2026-12-01", DBNull.Value, "08:00", "20:00",
                            1, 1, 1, 1, 1, 0, 0, 0, 3, 1001 }));

        Console.WriteLine(new Query_Report().GetFixedQuery(DBType.DB_TYPE_MDB, (int)Query_Report.QueryID.SELECT_PLU, null));

        Console.WriteLine(new Query_Dept().GetContainDataQuery(new Dictionary<string, object> { { "Code", 5 } }));
    }
}
