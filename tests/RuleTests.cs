/*
 * Exercises the rules shared by the table builders rather than one table at a time. These cover
 * DBNull in date and time slots, how numeric slots treat decimals, blanks, booleans and text, and
 * decimals written without regard to culture. They also cover the contain-check query and its key
 * limits, and which database types and QueryIDs give text at all. Culture-sensitive cases run
 * inside InCulture, which swaps CultureInfo.CurrentCulture and restores it. The theories create
 * builders by Type through Activator and call them through dynamic, so one method body covers
 * every builder class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DBManager;
using DBManager.DBDefine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests
{
    /// <summary>
    /// Only the Access type yields text. OnlyAccessGivesTextAndOnlyForItsCases tries the other
    /// types, which must give an empty string.
    /// </summary>
    const byte MDB = DBType.DB_TYPE_MDB;
    /// <summary>
    /// DBNull.Value, which the builders write as a bare null.
    /// </summary>
    static readonly object N = DBNull.Value;

    /// <summary>
    /// Same helper as in JobTests: the builders read the values by position.
    /// </summary>
    static ArrayList P(params object[] values) => new ArrayList(values);

    /// <summary>
    /// One-entry key map for GetContainDataQuery, which takes column names mapped to values.
    /// </summary>
    static Dictionary<string, object> Map(string key, object value) => new Dictionary<string, object> { { key, value } };

    /// <summary>
    /// Runs the action with the named culture as current, so decimal separators follow that culture
    /// during the call.
    /// </summary>
    static void InCulture(string name, Action action)
    {
        // Saved first so that the finally block can restore it even when an assert inside throws;
        // without that, later tests on the same thread would run under the changed culture.
        var old = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo(name);
        try { action(); }
        finally { CultureInfo.CurrentCulture = old; }
    }

    [Fact]
    public void DBNullInADateSlotGivesUnquotedNull()
    {
        // A discount update with DBNull in all four date and time slots. The same list feeds
        // Discount and GlobalDiscount, since their updates share slot order.
        var discount = P("Kim's", 1, 2, "10", "1.5", "", "", N, N, N, N, 1, 1, 1, 1, 1, 0, 0, 0, 3, 1001);
        // Each DBNull becomes a bare null, neither quoted nor empty. The assignment loses the
        // spaces around the equals sign that BeginDate = '...' has when a date is present.
        Assert.Contains(" BeginDate=null, EndDate=null, BeginTime=null, EndTime=null, Sunday=1,",
            new Query_Discount().GetFixedQuery(MDB, (int)Query_Discount.QueryID.UPDATE_BY_CODE, discount));
        Assert.Contains(" BeginDate=null, EndDate=null, BeginTime=null, EndTime=null, Sunday=1,",
            new Query_GlobalDiscount().GetFixedQuery(MDB, (int)Query_GlobalDiscount.QueryID.UPDATE_BY_CODE, discount));
        // In the insert the four nulls follow Value2's '' after two spaces, the same spacing that
        // the date strings get.
        Assert.EndsWith("'',  null, null, null, null, 1, 1, 1, 1, 1, 0, 0, 0)",
            new Query_Discount().GetFixedQuery(MDB, (int)Query_Discount.QueryID.INSERT,
                P(3, 1001, "Kim's", 1, 2, "10", "1.5", "", "", N, N, N, N, 1, 1, 1, 1, 1, 0, 0, 0)));

        // ScrollMsg's insert also takes FontSize and PictureCode as null or quoted text.
        Assert.EndsWith(" Values (9,'Today''s', 5, 2, 1, null, null,1,1, 1, 1, 1, 1, 1, 0, 0, null, null, null, null)",
            new Query_ScrollMsg().GetFixedQuery(MDB, (int)Query_ScrollMsg.QueryID.INSERT,
                P(9, "Today's", 5, 2, 1, N, N, 1, 1, 1, 1, 1, 1, 1, 0, 0, N, N, N, N)));
        // Here FontSize 12 and PictureCode 3 are real values and only the four date and time slots
        // are null.
        Assert.EndsWith("Saturday=0, BeginDate=null, EndDate=null, BeginTime=null, EndTime=null where Code=9",
            new Query_ScrollMsg().GetFixedQuery(MDB, (int)Query_ScrollMsg.QueryID.UPDATE_BY_CODE,
                P("Today's", 5, 2, 1, 12, 3, 1, 1, 1, 1, 1, 1, 1, 0, 0, N, N, N, N, 9)));

        // The slide-show insert ends with its four date and time slots, so all four nulls close
        // the value list.
        Assert.EndsWith(" 1, 0, 0, null, null, null, null)",
            new Query_SlideShow().GetFixedQuery(MDB, (int)Query_SlideShow.QueryID.INSERT,
                P(4, "Kim's.jpg", 0, 0, 5, 1, 1, 1, 1, 1, 1, 1, 0, 0, N, N, N, N)));
        Assert.EndsWith("Saturday=0, BeginDate=null, EndDate=null, BeginTime=null, EndTime=null where Code=4",
            new Query_SlideShow().GetFixedQuery(MDB, (int)Query_SlideShow.QueryID.UPDATE_BY_CODE,
                P("Kim's.jpg", 0, 0, 5, 1, 1, 1, 1, 1, 1, 1, 0, 0, N, N, N, N, 4)));

        // KTraceability has one date slot, SlaughtDate; the null keeps the double space that
        // follows it before Grade.
        Assert.Contains("'House''s', null,  1, 'Hanwoo'",
            new Query_KTraceability().GetFixedQuery(MDB, (int)Query_KTraceability.QueryID.INSERT, P(8, "T'1", "House's", N, 1, "Hanwoo", "Farm")));
        // In the update the null replaces the quoted date after SlaughtDate=.
        Assert.Contains("'House''s', SlaughtDate=null, Grade=1,",
            new Query_KTraceability().GetFixedQuery(MDB, (int)Query_KTraceability.QueryID.UPDATE_BY_CODE, P("T'1", "House's", N, 1, "Hanwoo", "Farm", 8)));
    }

    [Fact]
    public void SqlNumberWritesInvariantDecimalsPassesBlankAndBoolAndRejectsText()
    {
        // de-DE uses a comma as its decimal separator, so this checks that numeric slots still
        // write a point.
        InCulture("de-DE", () =>
        {
            var discount = new Query_Discount();
            int byCode = (int)Query_Discount.QueryID.SELECT_BY_CODE;
            // SELECT_BY_CODE puts both values in numeric slots: 2.5m is written as 2.5, and the
            // boolean true is written as True, not 1.
            Assert.Equal("Select * From TbDiscount where DeptNo=2.5 and PluNo=True", discount.GetFixedQuery(MDB, byCode, P(2.5m, true)));
            // A single-space string leaves only spaces after DeptNo=. The string "false" is taken
            // as a boolean and written as False.
            Assert.Equal("Select * From TbDiscount where DeptNo=  and PluNo=False", discount.GetFixedQuery(MDB, byCode, P(" ", "false")));
            // Text that is not a number, a blank or a boolean throws FormatException.
            Assert.Throws<FormatException>(() => discount.GetFixedQuery(MDB, byCode, P("abc", 1)));

            var key = new Query_DiscountKey();
            int update = (int)Query_DiscountKey.QueryID.UPDATE_BY_CODE;
            // The key slot of DiscountKey's update follows the same rule: 2.5m is written with a
            // point, while Rate stays quoted text even when it holds 5.
            Assert.Equal("Update TbDiscountKey  set Rate='5' where Code=2.5", key.GetFixedQuery(MDB, update, P("5", 2.5m)));
            // An empty code leaves the statement ending in Code= with nothing after it.
            Assert.Equal("Update TbDiscountKey  set Rate='5' where Code=", key.GetFixedQuery(MDB, update, P("5", "")));
            // The string "true" in the key slot is written as True.
            Assert.Equal("Update TbDiscountKey  set Rate='5' where Code=True", key.GetFixedQuery(MDB, update, P("5", "true")));
            Assert.Throws<FormatException>(() => key.GetFixedQuery(MDB, update, P("5", "abc")));
        });
    }

    [Fact]
    public void TareAndTaxWriteAPointUnderACommaDecimalCulture()
    {
        // Under de-DE's default formatting 0.005m and 10.5m would print as 0,005 and 10,5, but the
        // expected text has points in all four statements.
        InCulture("de-DE", () =>
        {
            Assert.Equal("Insert into TbTare (Code,TareValue,TareName) Values (7,0.005,'x')",
                new Query_Tare().GetFixedQuery(MDB, (int)Query_Tare.QueryID.INSERT, P(7, 0.005m, "x")));
            Assert.Equal("Update TbTare  set TareValue=0.005,TareName='x' where Code=7",
                new Query_Tare().GetFixedQuery(MDB, (int)Query_Tare.QueryID.UPDATE_BY_CODE, P(0.005m, "x", 7)));
            Assert.Equal("Insert into TbTax (Code,TaxType,Ratio) Values (3,1,10.5)",
                new Query_Tax().GetFixedQuery(MDB, (int)Query_Tax.QueryID.INSERT, P(3, 1, 10.5m)));
            Assert.Equal("Update TbTax  set TaxType=1,Ratio=10.5 where Code=3",
                new Query_Tax().GetFixedQuery(MDB, (int)Query_Tax.QueryID.UPDATE_BY_CODE, P(1, 10.5m, 3)));
        });
    }

    /// <summary>
    /// Every case here expects FormatException from the non-numeric code, so the call returns no
    /// SQL.
    /// </summary>
    [Fact]
    public void ACodeThatIsNoNumberThrowsBeforeAnySql()
    {
        // ToSqlNumber builders.
        Assert.Throws<FormatException>(() => new Query_SlaughterHouse().GetFixedQuery(MDB, (int)Query_SlaughterHouse.QueryID.DELETE_BY_CODE, P("abc")));
        Assert.Throws<FormatException>(() => new Query_Tare().GetFixedQuery(MDB, (int)Query_Tare.QueryID.DELETE_BY_CODE, P("abc")));
        Assert.Throws<FormatException>(() => new Query_Tax().GetFixedQuery(MDB, (int)Query_Tax.QueryID.DELETE_BY_CODE, P("abc")));
        Assert.Throws<FormatException>(() => new Query_Traceability().GetFixedQuery(MDB, (int)Query_Traceability.QueryID.DELETE_BY_CODE, P("abc")));
        Assert.Throws<FormatException>(() => new Query_TTFFont().GetFixedQuery(MDB, (int)Query_TTFFont.QueryID.DELETE_BY_CODE, P("abc")));
        Assert.Throws<FormatException>(() => new Query_User().GetFixedQuery(MDB, (int)Query_User.QueryID.DELETE_BY_CODE, P("abc")));
        // ToCode and Convert.ToInt64 builders.
        Assert.Throws<FormatException>(() => new Query_Group().GetFixedQuery(MDB, (int)Query_Group.QueryID.INSERT, P("abc", "x")));
        Assert.Throws<FormatException>(() => new Query_Movie().GetFixedQuery(MDB, (int)Query_Movie.QueryID.INSERT, P("abc", "x")));
        Assert.Throws<FormatException>(() => new Query_Origin().GetFixedQuery(MDB, (int)Query_Origin.QueryID.INSERT, P("abc", "x")));
        Assert.Throws<FormatException>(() => new Query_Ingredient().GetFixedQuery(MDB, (int)Query_Ingredient.QueryID.INSERT, P("abc", "x")));
        Assert.Throws<FormatException>(() => new Query_SaleMsg().GetFixedQuery(MDB, (int)Query_SaleMsg.QueryID.INSERT, P("abc", "x")));
    }

    /// <summary>
    /// Covers every builder's contain check with the key at 5, at 0, missing and at 40000.
    /// </summary>
    [Theory]
    [InlineData(typeof(Query_Barcode), "Code", "select Code from TbBarcode where Code=5")]
    [InlineData(typeof(Query_CategoryName), "Code", "select Code from TbCategoryName where Code=5")]
    [InlineData(typeof(Query_Country), "Code", "select Code from TbCountry where Code=5")]
    [InlineData(typeof(Query_Customer), "Code", "select Code from TbCustomer where Code=5")]
    [InlineData(typeof(Query_CuttingHall), "Code", "select Code from TbCuttingHall where Code=5")]
    [InlineData(typeof(Query_Dept), "Code", "select Code from TbDepartment where Code=5")]
    [InlineData(typeof(Query_Discount), "DeptNo", "select PluNo from TbDiscount where DeptNo=5 and PluNo=0")]
    [InlineData(typeof(Query_DiscountKey), "Code", "select Code from TbDiscountKey where Code=5")]
    [InlineData(typeof(Query_GlobalDiscount), "PluType", "select PluType from TbGlobalDiscount where PluType=5")]
    [InlineData(typeof(Query_Group), "Code", "select Code from TbGroup where Code=5")]
    [InlineData(typeof(Query_Ingredient), "Code", "select Code from TbIngredient where Code=5")]
    [InlineData(typeof(Query_KGrade), "Code", "select Code from TbKrGrade where Code=5")]
    [InlineData(typeof(Query_KPart), "Code", "select Code from TbKrPart where Code=5")]
    [InlineData(typeof(Query_KSlaught), "Code", "select Code from TbKrSlaughterHouse where Code=5")]
    [InlineData(typeof(Query_KTraceability), "Code", "select Code from TbKrTraceability where Code=5")]
    [InlineData(typeof(Query_KUse), "Code", "select Code from TbKrUse where Code=5")]
    [InlineData(typeof(Query_LabelCaption), "Code", "select Code from TbLabelCaption where Code=5")]
    [InlineData(typeof(Query_Movie), "Code", "select Code from TbMovie where Code=5")]
    [InlineData(typeof(Query_Origin), "Code", "select Code from TbOrigin where Code=5")]
    [InlineData(typeof(Query_SaleMsg), "Code", "select Code from TbSaleMsg where Code=5")]
    [InlineData(typeof(Query_Scanner), "Code", "select Code from TbScannerMap where Code=5")]
    [InlineData(typeof(Query_ScrollMsg), "Code", "select Code from TbScrollMsg where Code=5")]
    [InlineData(typeof(Query_SlaughterHouse), "Code", "select Code from TbSlaughterHouse where Code=5")]
    [InlineData(typeof(Query_SlideShow), "Code", "select Code from TbSlideShow where Code=5")]
    [InlineData(typeof(Query_Store), "Code", "select Code from TbStore where Code=5")]
    [InlineData(typeof(Query_Symbol), "Code", "select Code from TbSymbol where Code=5")]
    [InlineData(typeof(Query_Tare), "Code", "select Code from TbTare where Code=5")]
    [InlineData(typeof(Query_Tax), "Code", "select Code from TbTax where Code=5")]
    [InlineData(typeof(Query_Traceability), "Code", "select Code from TbTraceability where Code=5")]
    [InlineData(typeof(Query_TTFFont), "FontID", "select FontID from TbTTFFont where FontID=5")]
    [InlineData(typeof(Query_User), "Code", "select Code from TbUser where Code=5")]
    public void ContainCheckNeedsAPositiveInt16Key(Type builder, string key, string expected)
    {
        // Activator and dynamic let one body serve every builder type; each type needs a public
        // parameterless constructor.
        dynamic q = Activator.CreateInstance(builder);
        // A positive key gives select <key> from <table> where <key>=5. For Discount the absent
        // PluNo is written as 0, and for GlobalDiscount the key is PluType.
        Assert.Equal(expected, (string)q.GetContainDataQuery(Map(key, 5)));
        // Zero counts as no key and gives empty text instead of a query.
        Assert.Equal("", (string)q.GetContainDataQuery(Map(key, 0)));
        // A map without the key also gives empty text.
        Assert.Equal("", (string)q.GetContainDataQuery(new Dictionary<string, object>()));
        // 40000 is above Int16's largest value, 32767, so the conversion throws OverflowException
        // rather than returning text or an empty string.
        Assert.Throws<OverflowException>(() => (string)q.GetContainDataQuery(Map(key, 40000)));
    }

    [Fact]
    public void DiscountContainCheckNeedsADeptNo()
    {
        var q = new Query_Discount();
        // With only PluNo the check gives empty text, because DeptNo is the key it needs.
        Assert.Equal("", q.GetContainDataQuery(Map("PluNo", 7)));
        // PluNo 70000 is beyond Int16 yet accepted, so the 16-bit limit in the theory applies to
        // DeptNo, not to PluNo.
        Assert.Equal("select PluNo from TbDiscount where DeptNo=3 and PluNo=70000",
            q.GetContainDataQuery(new Dictionary<string, object> { { "DeptNo", 3 }, { "PluNo", 70000 } }));
    }

    /// <summary>
    /// Each row names a builder, an ID that has Access text with its exact expected select, and an
    /// ID that gives none. Trailing spaces and the case of From and Order are part of each
    /// builder's text.
    /// </summary>
    [Theory]
    [InlineData(typeof(Query_Barcode), (int)Query_Barcode.QueryID.SELECT_ALL, "Select * from TbBarcode order by Code", (int)Query_Barcode.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_CategoryName), (int)Query_CategoryName.QueryID.SELECT_ALL, "Select * from TbCategoryName order by Code ", (int)Query_CategoryName.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Country), (int)Query_Country.QueryID.SELECT_ALL, "Select * from TbCountry order by Code ", (int)Query_Country.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Customer), (int)Query_Customer.QueryID.SELECT_ALL, "Select * from TbCustomer order by Code ", (int)Query_Customer.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_CuttingHall), (int)Query_CuttingHall.QueryID.SELECT_ALL, "Select * from TbCuttingHall order by Code ", (int)Query_CuttingHall.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Dept), (int)Query_Dept.QueryID.SELECT_ALL, "Select * From TbDepartment order by Code ", 99)]
    [InlineData(typeof(Query_Discount), (int)Query_Discount.QueryID.SELECT_ALL, "Select * From TbDiscount order by DeptNo,PluNo", (int)Query_Discount.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_DiscountKey), (int)Query_DiscountKey.QueryID.SELECT_ALL, "Select * from TbDiscountKey order by Code", (int)Query_DiscountKey.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_GlobalDiscount), (int)Query_GlobalDiscount.QueryID.SELECT_ALL, "Select * From TbGlobalDiscount order by PluType", (int)Query_GlobalDiscount.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Group), (int)Query_Group.QueryID.SELECT_ALL, "Select * from TbGroup order by Code", (int)Query_Group.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Ingredient), (int)Query_Ingredient.QueryID.SELECT_ALL, "Select * from TbIngredient order by Code ", (int)Query_Ingredient.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_KGrade), (int)Query_KGrade.QueryID.SELECT_ALL, "Select * from TbKrGrade order by Code", (int)Query_KGrade.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_KPart), (int)Query_KPart.QueryID.SELECT_ALL, "Select * from TbKrPart order by Code", (int)Query_KPart.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_KSlaught), (int)Query_KSlaught.QueryID.SELECT_ALL, "Select * from TbKrSlaughterHouse order by Code", (int)Query_KSlaught.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_KTraceability), (int)Query_KTraceability.QueryID.SELECT_ALL, "Select * from TbKrTraceability order by Code", (int)Query_KTraceability.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_KUse), (int)Query_KUse.QueryID.SELECT_ALL, "Select * from TbKrUse order by Code", (int)Query_KUse.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_LabelCaption), (int)Query_LabelCaption.QueryID.SELECT_ALL, "Select * from TbLabelCaption order by Code ", (int)Query_LabelCaption.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Movie), (int)Query_Movie.QueryID.SELECT_ALL, "Select * from TbMovie order by Code ", (int)Query_Movie.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Origin), (int)Query_Origin.QueryID.SELECT_ALL, "Select * from TbOrigin order by Code ", (int)Query_Origin.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Report), (int)Query_Report.QueryID.SELECT_SCALE, "Select * From TbReportScale", (int)Query_Report.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_SaleMsg), (int)Query_SaleMsg.QueryID.SELECT_ALL, "Select * From TbSaleMsg Order by Code", (int)Query_SaleMsg.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Scanner), (int)Query_Scanner.QueryID.SELECT_ALL, "Select * from TbScannerMap order by Code ", (int)Query_Scanner.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_ScrollMsg), (int)Query_ScrollMsg.QueryID.SELECT_ALL, "Select * from TbScrollMsg order by Code", (int)Query_ScrollMsg.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_SlaughterHouse), (int)Query_SlaughterHouse.QueryID.SELECT_ALL, "Select * from TbSlaughterHouse order by Code ", (int)Query_SlaughterHouse.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_SlideShow), (int)Query_SlideShow.QueryID.SELECT_ALL, "Select * from TbSlideShow order by Code", (int)Query_SlideShow.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Store), (int)Query_Store.QueryID.SELECT_ALL, "Select * from TbStore order by Code ", (int)Query_Store.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Symbol), (int)Query_Symbol.QueryID.SELECT_ALL, "Select * from TbSymbol order by Code", (int)Query_Symbol.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Tare), (int)Query_Tare.QueryID.SELECT_ALL, "Select * from TbTare order by Code", (int)Query_Tare.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Tax), (int)Query_Tax.QueryID.SELECT_ALL, "Select * from TbTax order by Code", (int)Query_Tax.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_Traceability), (int)Query_Traceability.QueryID.SELECT_ALL, "Select * from TbTraceability order by Code ", (int)Query_Traceability.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_TTFFont), (int)Query_TTFFont.QueryID.SELECT_ALL, "Select * from TbTTFFont order by FontID ", (int)Query_TTFFont.QueryID.SELECT_DEFAULT)]
    [InlineData(typeof(Query_User), (int)Query_User.QueryID.SELECT_ALL, "Select * from TbUser Order by Code", (int)Query_User.QueryID.SELECT_DEFAULT)]
    public void OnlyAccessGivesTextAndOnlyForItsCases(Type builder, int answered, string expected, int unanswered)
    {
        dynamic q = Activator.CreateInstance(builder);
        // The null list is cast to ArrayList so that the run-time binder sees a typed argument.
        Assert.Equal(expected, (string)q.GetFixedQuery(MDB, answered, (ArrayList)null));
        // Oracle, MS SQL, MySQL and the bare values 0 and 9 all give an empty string, even for an
        // ID that Access answers.
        foreach (byte other in new byte[] { DBType.DB_TYPE_ORACLE, DBType.DB_TYPE_MSSQL, DBType.DB_TYPE_MYSQL, 0, 9 })
            Assert.Equal("", (string)q.GetFixedQuery(other, answered, (ArrayList)null));
        // Most rows use SELECT_DEFAULT as the ID with no text. Dept answers SELECT_DEFAULT, so its
        // row uses 99 instead, and Report's row shows that its SELECT_DEFAULT gives nothing.
        Assert.Equal("", (string)q.GetFixedQuery(MDB, unanswered, (ArrayList)null));
    }

    [Fact]
    public void IdsWithNoAccessCaseGiveEmptyText()
    {
        var key = new Query_DiscountKey();
        // DiscountKey's insert and its deletes give empty text even when values are supplied.
        Assert.Equal("", key.GetFixedQuery(MDB, (int)Query_DiscountKey.QueryID.INSERT, P(5, 2)));
        Assert.Equal("", key.GetFixedQuery(MDB, (int)Query_DiscountKey.QueryID.DELETE_BY_CODE, P(2)));
        Assert.Equal("", key.GetFixedQuery(MDB, (int)Query_DiscountKey.QueryID.DELETE_ALL, null));
        var report = new Query_Report();
        // Report answers its per-table selects and deletes, but not the general UPDATE_BY_CODE,
        // INSERT or DELETE_ALL IDs.
        Assert.Equal("", report.GetFixedQuery(MDB, (int)Query_Report.QueryID.UPDATE_BY_CODE, null));
        Assert.Equal("", report.GetFixedQuery(MDB, (int)Query_Report.QueryID.INSERT, null));
        Assert.Equal("", report.GetFixedQuery(MDB, (int)Query_Report.QueryID.DELETE_ALL, null));
        // GlobalDiscount gives no insert text; JobTests checks its update.
        Assert.Equal("", new Query_GlobalDiscount().GetFixedQuery(MDB, (int)Query_GlobalDiscount.QueryID.INSERT, P(3, 1001)));
    }

    [Fact]
    public void DepartmentsSelectByNameAndDefaultAndKeepCodeOne()
    {
        var q = new Query_Dept();
        // SELECT_BY_NAME wraps the name in % wildcards for like and still doubles the apostrophe.
        Assert.Equal("Select * From TbDepartment where DeptName like '%Kim''s%'",
            q.GetFixedQuery(MDB, (int)Query_Dept.QueryID.SELECT_BY_NAME, P("Kim's")));
        // SELECT_DEFAULT names three columns, while SELECT_BY_CODE below selects all columns for
        // the same code.
        Assert.Equal("Select Code, Speedkey, DeptName From TbDepartment where Code=3",
            q.GetFixedQuery(MDB, (int)Query_Dept.QueryID.SELECT_DEFAULT, P(3)));
        Assert.Equal("Select * From TbDepartment where Code=3",
            q.GetFixedQuery(MDB, (int)Query_Dept.QueryID.SELECT_BY_CODE, P(3)));
        // DELETE_ALL spares the row with code 1 through Code<>1, so department 1 survives a full
        // delete.
        Assert.Equal("Delete From TbDepartment where Code<>1",
            q.GetFixedQuery(MDB, (int)Query_Dept.QueryID.DELETE_ALL, null));
    }

    [Fact]
    public void DiscountLooksUpItems()
    {
        var q = new Query_Discount();
        // The name search matches PluName with % on both sides.
        Assert.Equal("Select * From TbDiscount where PluName like '%Kim''s%'",
            q.GetFixedQuery(MDB, (int)Query_Discount.QueryID.SELECT_BY_NAME, P("Kim's")));
        // SELECT_PLUALL reads the item table TbPlu, not TbDiscount, using the same six column
        // names as Core.PluColumns, ordered by DeptNo and then PluNo.
        Assert.Equal("Select DeptNo,PluNo,PluName,PluType,UnitPrice,Pieces From TbPlu order by DeptNo,PluNo",
            q.GetFixedQuery(MDB, (int)Query_Discount.QueryID.SELECT_PLUALL, null));
        // SELECT_PLU_BY_CODE takes DeptNo and PluNo in that order and returns only the name and
        // type of one item.
        Assert.Equal("Select PluName,PluType From TbPlu where DeptNo=3 and PluNo=1001",
            q.GetFixedQuery(MDB, (int)Query_Discount.QueryID.SELECT_PLU_BY_CODE, P(3, 1001)));
    }
}
