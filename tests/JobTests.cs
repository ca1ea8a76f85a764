/*
 * Checks the exact Access SQL text that each table builder's insert and update produce from a
 * positional ArrayList of values. Each test creates a builder and passes DBType.DB_TYPE_MDB and a
 * QueryID cast to int. It then compares the whole string, so spacing, case and column order must
 * match character for character. Every text value holds an apostrophe, which checks that quotes
 * are doubled inside '...' literals. A few tests also check that non-numeric text in a number slot
 * throws FormatException.
 */
using System;
using System.Collections;
using DBManager;
using DBManager.DBDefine;
using Xunit;

// One test a job of JOBS.md: the Access text of the job's insert and update.
public class JobTests
{
    /// <summary>
    /// Every call here asks for the Access text. RuleTests covers the other database types, which
    /// give an empty string.
    /// </summary>
    const byte MDB = DBType.DB_TYPE_MDB;

    /// <summary>
    /// Wraps the values in the ArrayList that the builders read by position. The order must follow
    /// each builder's slot order, which is not always the column order: most updates take the key
    /// last.
    /// </summary>
    static ArrayList P(params object[] values) => new ArrayList(values);

    [Fact]
    public void Barcode()
    {
        var q = new Query_Barcode();
        // The insert lists the code first and then the values in column order. 'A''1' and 'EAN''s'
        // show each apostrophe doubled inside its quotes.
        Assert.Equal("Insert into TbBarcode (Code,BarcodeType,FormatNo,Format,BarcodeName) Values (9,1,2,'A''1','EAN''s')",
            q.GetFixedQuery(MDB, (int)Query_Barcode.QueryID.INSERT, P(9, 1, 2, "A'1", "EAN's")));
        // The update takes the same values without the code and then the code last for the where
        // clause. The double space after the table name is part of the expected text.
        Assert.Equal("Update TbBarcode  set BarcodeType=1,FormatNo=2,Format='A''1',BarcodeName='EAN''s' where Code=9",
            q.GetFixedQuery(MDB, (int)Query_Barcode.QueryID.UPDATE_BY_CODE, P(1, 2, "A'1", "EAN's", 9)));
    }

    [Fact]
    public void CategoryName()
    {
        var q = new Query_CategoryName();
        // UseCategory is written bare as a number, while Name and ImageName are quoted.
        Assert.Equal("Insert into TbCategoryName (Code,UseCategory,Name,ImageName) Values (4,1,'Meat''s','m.png')",
            q.GetFixedQuery(MDB, (int)Query_CategoryName.QueryID.INSERT, P(4, 1, "Meat's", "m.png")));
        // This update has one space after the table name, unlike Barcode's, so spacing is fixed
        // per builder and each expected string copies it.
        Assert.Equal("Update TbCategoryName set UseCategory=1,Name='Meat''s',ImageName='m.png' where Code=4",
            q.GetFixedQuery(MDB, (int)Query_CategoryName.QueryID.UPDATE_BY_CODE, P(1, "Meat's", "m.png", 4)));
    }

    [Fact]
    public void Country()
    {
        var q = new Query_Country();
        // Non-ASCII text passes unchanged; only the apostrophe is doubled, giving 'Côte
        // d''Ivoire'.
        Assert.Equal("Insert into TbCountry (Code,CountryName) Values (3,'Côte d''Ivoire')",
            q.GetFixedQuery(MDB, (int)Query_Country.QueryID.INSERT, P(3, "Côte d'Ivoire")));
        Assert.Equal("Update TbCountry  set CountryName='Côte d''Ivoire' where Code=3",
            q.GetFixedQuery(MDB, (int)Query_Country.QueryID.UPDATE_BY_CODE, P("Côte d'Ivoire", 3)));
    }

    [Fact]
    public void Customer()
    {
        var q = new Query_Customer();
        // Telephone is quoted text even when it holds digits, while CreditLimit is written bare.
        // The three address lines are quoted in order.
        Assert.Equal("Insert into TbCustomer (Code,CustomerName,Telephone,CreditLimit,Address1,Address2,Address3) Values (7,'O''Neil','555',100,'1 Main''s','b','c')",
            q.GetFixedQuery(MDB, (int)Query_Customer.QueryID.INSERT, P(7, "O'Neil", "555", 100, "1 Main's", "b", "c")));
        // This update writes Where with a capital W, so the expected text keeps it; the code 7 is
        // the last of seven values.
        Assert.Equal("Update TbCustomer set CustomerName='O''Neil',Telephone='555',CreditLimit=100,Address1='1 Main''s',Address2='b',Address3='c' Where Code=7",
            q.GetFixedQuery(MDB, (int)Query_Customer.QueryID.UPDATE_BY_CODE, P("O'Neil", "555", 100, "1 Main's", "b", "c", 7)));
    }

    [Fact]
    public void CuttingHall()
    {
        var q = new Query_CuttingHall();
        // CountryCode is a bare number between the code and the quoted name.
        Assert.Equal("Insert into TbCuttingHall (Code,CountryCode,CuttingHallName) Values (5,2,'Hall''s')",
            q.GetFixedQuery(MDB, (int)Query_CuttingHall.QueryID.INSERT, P(5, 2, "Hall's")));
        // The update puts a space after the comma before CuttingHallName, and the test holds that
        // spacing.
        Assert.Equal("Update TbCuttingHall  set CountryCode=2, CuttingHallName='Hall''s' where Code=5",
            q.GetFixedQuery(MDB, (int)Query_CuttingHall.QueryID.UPDATE_BY_CODE, P(2, "Hall's", 5)));
    }

    [Fact]
    public void Dept()
    {
        var q = new Query_Dept();
        // This insert writes the keyword in lower case as values, and Speedkey sits between Code
        // and DeptName.
        Assert.Equal("Insert into TbDepartment (Code,Speedkey,DeptName) values (2,3,'Deli''s')",
            q.GetFixedQuery(MDB, (int)Query_Dept.QueryID.INSERT, P(2, 3, "Deli's")));
        // Speedkey and DeptName come first and the code 2 last, for the where clause.
        Assert.Equal("Update TbDepartment set Speedkey=3,DeptName='Deli''s' where Code=2",
            q.GetFixedQuery(MDB, (int)Query_Dept.QueryID.UPDATE_BY_CODE, P(3, "Deli's", 2)));
    }

    [Fact]
    public void Discount()
    {
        var q = new Query_Discount();
        // The insert takes twenty-one values. DeptNo and PluNo come first, then the name and the
        // two types, then four target and value strings that stay quoted even when numeric or
        // empty. After them come four date and time strings, seven weekday flags and FSP. Empty
        // strings become '' and the date block keeps its irregular spacing.
        Assert.Equal("Insert into TbDiscount  (DeptNo,PluNo,PluName,PluType,DCType,Target1,Value1,Target2,Value2,BeginDate,EndDate,BeginTime,EndTime,Sunday,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,FSP)"
            + " Values (3,1001,'Kim''s',1,2,'10','1.5','','',  '2026-12-01', '2026-12-31', '08:00', '20:00', 1, 1, 1, 1, 1, 0, 0, 0)",
            q.GetFixedQuery(MDB, (int)Query_Discount.QueryID.INSERT,
                P(3, 1001, "Kim's", 1, 2, "10", "1.5", "", "", "2026-12-01", "2026-12-31", "08:00", "20:00", 1, 1, 1, 1, 1, 0, 0, 0)));
        // The update drops DeptNo and PluNo from the front and appends them as the two-part key,
        // DeptNo=3 and PluNo=1001, so the list is still twenty-one values with the key at the end.
        // Only BeginDate has spaces around its equals sign.
        Assert.Equal("Update TbDiscount  set PluName='Kim''s',PluType=1,DCType=2,Target1='10',Value1='1.5',Target2='',Value2='', "
            + " BeginDate = '2026-12-01', EndDate='2026-12-31', BeginTime='08:00', EndTime='20:00',"
            + " Sunday=1, Monday=1, Tuesday=1, Wednesday=1, Thursday=1, Friday=0, Saturday=0, FSP=0 where DeptNo=3 and PluNo=1001",
            q.GetFixedQuery(MDB, (int)Query_Discount.QueryID.UPDATE_BY_CODE,
                P("Kim's", 1, 2, "10", "1.5", "", "", "2026-12-01", "2026-12-31", "08:00", "20:00", 1, 1, 1, 1, 1, 0, 0, 0, 3, 1001)));
    }

    [Fact]
    public void DiscountKey()
    {
        // Only the update is checked here, since RuleTests shows that this builder's insert and
        // deletes give empty text. Rate is quoted as text, and the code is the one bare number.
        Assert.Equal("Update TbDiscountKey  set Rate='Half''s' where Code=2",
            new Query_DiscountKey().GetFixedQuery(MDB, (int)Query_DiscountKey.QueryID.UPDATE_BY_CODE, P("Half's", 2)));
    }

    [Fact]
    public void GlobalDiscount()
    {
        // Takes the same value list and gives the same text as Discount's update apart from the
        // table name, including the DeptNo and PluNo key. This holds even though this table's
        // contain check and ordering use PluType.
        Assert.Equal("Update TbGlobalDiscount  set PluName='Kim''s',PluType=1,DCType=2,Target1='10',Value1='1.5',Target2='',Value2='', "
            + " BeginDate = '2026-12-01', EndDate='2026-12-31', BeginTime='08:00', EndTime='20:00',"
            + " Sunday=1, Monday=1, Tuesday=1, Wednesday=1, Thursday=1, Friday=0, Saturday=0, FSP=0 where DeptNo=3 and PluNo=1001",
            new Query_GlobalDiscount().GetFixedQuery(MDB, (int)Query_GlobalDiscount.QueryID.UPDATE_BY_CODE,
                P("Kim's", 1, 2, "10", "1.5", "", "", "2026-12-01", "2026-12-31", "08:00", "20:00", 1, 1, 1, 1, 1, 0, 0, 0, 3, 1001)));
    }

    [Fact]
    public void Group()
    {
        var q = new Query_Group();
        // The code is bare and the group name is quoted with its apostrophe doubled.
        Assert.Equal("Insert into TbGroup (Code,GroupName) Values (4,'Fruit''s')",
            q.GetFixedQuery(MDB, (int)Query_Group.QueryID.INSERT, P(4, "Fruit's")));
        Assert.Equal("Update TbGroup  set GroupName='Fruit''s' where Code=4",
            q.GetFixedQuery(MDB, (int)Query_Group.QueryID.UPDATE_BY_CODE, P("Fruit's", 4)));
    }

    [Fact]
    public void Ingredient()
    {
        var q = new Query_Ingredient();
        // The key column is Code and the text column IngredientText, the same names as in
        // DbField_Ingredient.
        Assert.Equal("Insert into TbIngredient (Code,IngredientText) Values (6,'Salt''n pepper')",
            q.GetFixedQuery(MDB, (int)Query_Ingredient.QueryID.INSERT, P(6, "Salt'n pepper")));
        Assert.Equal("Update TbIngredient  set IngredientText='Salt''n pepper' where Code=6",
            q.GetFixedQuery(MDB, (int)Query_Ingredient.QueryID.UPDATE_BY_CODE, P("Salt'n pepper", 6)));
    }

    [Fact]
    public void KGrade()
    {
        var q = new Query_KGrade();
        // GradeOrder follows GradeName in the insert and is written bare.
        Assert.Equal("Insert into TbKrGrade (Code,GradeName,GradeOrder) Values (2,'1++''',5)",
            q.GetFixedQuery(MDB, (int)Query_KGrade.QueryID.INSERT, P(2, "1++'", 5)));
        // The update takes the code second and the order third, as in P("1++'", 2, 5), although
        // the SQL writes GradeOrder before the where clause. Swapping them would update code 5
        // with order 2.
        Assert.Equal("Update TbKrGrade  set GradeName='1++''', GradeOrder=5 where Code=2",
            q.GetFixedQuery(MDB, (int)Query_KGrade.QueryID.UPDATE_BY_CODE, P("1++'", 2, 5)));
    }

    [Fact]
    public void KPart()
    {
        var q = new Query_KPart();
        // Same two-column pattern as Group: a bare code and one quoted name.
        Assert.Equal("Insert into TbKrPart (Code,PartName) Values (1,'Loin''s')",
            q.GetFixedQuery(MDB, (int)Query_KPart.QueryID.INSERT, P(1, "Loin's")));
        Assert.Equal("Update TbKrPart  set PartName='Loin''s' where Code=1",
            q.GetFixedQuery(MDB, (int)Query_KPart.QueryID.UPDATE_BY_CODE, P("Loin's", 1)));
    }

    [Fact]
    public void KSlaught()
    {
        var q = new Query_KSlaught();
        // Query_KSlaught writes TbKrSlaughterHouse, a table apart from the TbSlaughterHouse of
        // Query_SlaughterHouse.
        Assert.Equal("Insert into TbKrSlaughterHouse (Code,SlaughterHouseName) Values (1,'Kim''s')",
            q.GetFixedQuery(MDB, (int)Query_KSlaught.QueryID.INSERT, P(1, "Kim's")));
        Assert.Equal("Update TbKrSlaughterHouse  set SlaughterHouseName='Kim''s' where Code=1",
            q.GetFixedQuery(MDB, (int)Query_KSlaught.QueryID.UPDATE_BY_CODE, P("Kim's", 1)));
    }

    [Fact]
    public void KTraceability()
    {
        var q = new Query_KTraceability();
        // SlaughtDate is a quoted string here, and Grade is the only bare number after the code.
        // The double space before Grade is part of the expected text.
        Assert.Equal("Insert into TbKrTraceability  (Code,TraceabilityId, SlaughterHouse, SlaughtDate, Grade, Breed, FarmAddress)"
            + " Values (8,'T''1', 'House''s', '2026-12-01',  1, 'Hanwoo','Farm''s')",
            q.GetFixedQuery(MDB, (int)Query_KTraceability.QueryID.INSERT, P(8, "T'1", "House's", "2026-12-01", 1, "Hanwoo", "Farm's")));
        // Set and Where are capitalised in this update, and the code 8 comes last.
        Assert.Equal("Update TbKrTraceability  Set TraceabilityId='T''1',SlaughterHouse='House''s', SlaughtDate='2026-12-01', Grade=1,Breed='Hanwoo',FarmAddress='Farm''s' Where Code=8",
            q.GetFixedQuery(MDB, (int)Query_KTraceability.QueryID.UPDATE_BY_CODE, P("T'1", "House's", "2026-12-01", 1, "Hanwoo", "Farm's", 8)));
    }

    [Fact]
    public void KUse()
    {
        var q = new Query_KUse();
        // Same pattern again: a bare code and one quoted name with its apostrophe doubled.
        Assert.Equal("Insert into TbKrUse (Code,UseName) Values (1,'Grill''s')",
            q.GetFixedQuery(MDB, (int)Query_KUse.QueryID.INSERT, P(1, "Grill's")));
        Assert.Equal("Update TbKrUse  set UseName='Grill''s' where Code=1",
            q.GetFixedQuery(MDB, (int)Query_KUse.QueryID.UPDATE_BY_CODE, P("Grill's", 1)));
    }

    [Fact]
    public void LabelCaption()
    {
        var q = new Query_LabelCaption();
        // The apostrophe in the caption text is doubled, so 'Today''s price' stays one literal.
        Assert.Equal("Insert into TbLabelCaption (Code,CaptionText) Values (1,'Today''s price')",
            q.GetFixedQuery(MDB, (int)Query_LabelCaption.QueryID.INSERT, P(1, "Today's price")));
        Assert.Equal("Update TbLabelCaption  set CaptionText='Today''s price' where Code=1",
            q.GetFixedQuery(MDB, (int)Query_LabelCaption.QueryID.UPDATE_BY_CODE, P("Today's price", 1)));
    }

    [Fact]
    public void Movie()
    {
        var q = new Query_Movie();
        // A file name is handled like any other text, so its apostrophe is doubled too.
        Assert.Equal("Insert into TbMovie (Code,MovieName) Values (3,'O''Hara.avi')",
            q.GetFixedQuery(MDB, (int)Query_Movie.QueryID.INSERT, P(3, "O'Hara.avi")));
        Assert.Equal("Update TbMovie  set MovieName='O''Hara.avi' where Code=3",
            q.GetFixedQuery(MDB, (int)Query_Movie.QueryID.UPDATE_BY_CODE, P("O'Hara.avi", 3)));
    }

    [Fact]
    public void Origin()
    {
        var q = new Query_Origin();
        // A leading apostrophe after a single letter gives 'l''Est'.
        Assert.Equal("Insert into TbOrigin (Code,OriginName) Values (3,'l''Est')",
            q.GetFixedQuery(MDB, (int)Query_Origin.QueryID.INSERT, P(3, "l'Est")));
        Assert.Equal("Update TbOrigin  set OriginName='l''Est' where Code=3",
            q.GetFixedQuery(MDB, (int)Query_Origin.QueryID.UPDATE_BY_CODE, P("l'Est", 3)));
    }

    // Each of the seven report tables has its select and its delete.
    [Theory]
    [InlineData(Query_Report.QueryID.SELECT_SCALE, Query_Report.QueryID.DELETE_ALL_SCALE, "TbReportScale")]
    [InlineData(Query_Report.QueryID.SELECT_PLU, Query_Report.QueryID.DELETE_ALL_PLU, "TbReportPlu")]
    [InlineData(Query_Report.QueryID.SELECT_GROUP, Query_Report.QueryID.DELETE_ALL_GROUP, "TbReportGroup")]
    [InlineData(Query_Report.QueryID.SELECT_CLERK, Query_Report.QueryID.DELETE_ALL_CLERK, "TbReportClerk")]
    [InlineData(Query_Report.QueryID.SELECT_HOURLY, Query_Report.QueryID.DELETE_ALL_HOURLY, "TbReportHourly")]
    [InlineData(Query_Report.QueryID.SELECT_TAX, Query_Report.QueryID.DELETE_ALL_TAX, "TbReportTax")]
    [InlineData(Query_Report.QueryID.SELECT_DEPT, Query_Report.QueryID.DELETE_ALL_DEPT, "TbReportDept")]
    public void Report(Query_Report.QueryID select, Query_Report.QueryID delete, string table)
    {
        // Report builders take no values, so null is passed as the list.
        var q = new Query_Report();
        Assert.Equal("Select * From " + table, q.GetFixedQuery(MDB, (int)select, null));
        // The delete uses the Delete * From form with the same table name as the select.
        Assert.Equal("Delete * From " + table, q.GetFixedQuery(MDB, (int)delete, null));
    }

    [Fact]
    public void SaleMsg()
    {
        var q = new Query_SaleMsg();
        // The insert and update follow the two-column pattern; the table name TbSaleMsg matches
        // the constants in DbField_SaleMsg.
        Assert.Equal("Insert into TbSaleMsg (Code,SaleMsgText) Values (2,'Today''s deal')",
            q.GetFixedQuery(MDB, (int)Query_SaleMsg.QueryID.INSERT, P(2, "Today's deal")));
        Assert.Equal("Update TbSaleMsg  set SaleMsgText='Today''s deal' where Code=2",
            q.GetFixedQuery(MDB, (int)Query_SaleMsg.QueryID.UPDATE_BY_CODE, P("Today's deal", 2)));
    }

    [Fact]
    public void Scanner()
    {
        var q = new Query_Scanner();
        // MappingCode is quoted text, while DeptNo and PluNo are bare numbers for the mapped item,
        // followed by its quoted name.
        Assert.Equal("Insert into TbScannerMap (Code,MappingCode,DeptNo,PluNo,PluName) Values (4,'M''1',3,1001,'Kim''s')",
            q.GetFixedQuery(MDB, (int)Query_Scanner.QueryID.INSERT, P(4, "M'1", 3, 1001, "Kim's")));
        // The update puts a space after every comma in its set list.
        Assert.Equal("Update TbScannerMap set MappingCode='M''1', DeptNo=3, PluNo=1001, PluName='Kim''s' where Code=4",
            q.GetFixedQuery(MDB, (int)Query_Scanner.QueryID.UPDATE_BY_CODE, P("M'1", 3, 1001, "Kim's", 4)));
    }

    [Fact]
    public void ScrollMsg()
    {
        var q = new Query_ScrollMsg();
        // In the insert, FontSize 12 and PictureCode 3 are passed as ints but written quoted as
        // '12' and '3', while the update below writes them bare. Spacing after commas varies
        // within both the column list and the value list.
        Assert.Equal("Insert into TbScrollMsg  (Code,Message, Speed, BlinkCount, Effect, FontSize, PictureCode,UseFlag,DateSetting,Sunday,Monday,Tuesday, Wednesday, Thursday, Friday, Saturday, BeginDate,EndDate,BeginTime,EndTime)"
            + " Values (9,'Today''s', 5, 2, 1, '12', '3',1,1, 1, 1, 1, 1, 1, 0, 0, '2026-12-01', '2026-12-31', '08:00', '20:00')",
            q.GetFixedQuery(MDB, (int)Query_ScrollMsg.QueryID.INSERT,
                P(9, "Today's", 5, 2, 1, 12, 3, 1, 1, 1, 1, 1, 1, 1, 0, 0, "2026-12-01", "2026-12-31", "08:00", "20:00")));
        // These are the same twenty values with the code moved from the front to the end; a line
        // break in the expected text adds a space before Tuesday.
        Assert.Equal("Update TbScrollMsg  Set Message='Today''s',Speed=5,BlinkCount=2,Effect=1,FontSize=12,PictureCode=3,UseFlag=1,DateSetting=1,Sunday=1,Monday=1,"
            + " Tuesday=1,Wednesday=1,Thursday=1,Friday=0,Saturday=0, BeginDate='2026-12-01', EndDate='2026-12-31', BeginTime='08:00', EndTime='20:00' where Code=9",
            q.GetFixedQuery(MDB, (int)Query_ScrollMsg.QueryID.UPDATE_BY_CODE,
                P("Today's", 5, 2, 1, 12, 3, 1, 1, 1, 1, 1, 1, 1, 0, 0, "2026-12-01", "2026-12-31", "08:00", "20:00", 9)));
        // A null font size or picture code, as the insert takes, is written as null.
        Assert.Contains("Effect=1,FontSize=null,PictureCode=null,UseFlag=1,",
            q.GetFixedQuery(MDB, (int)Query_ScrollMsg.QueryID.UPDATE_BY_CODE,
                P("Today's", 5, 2, 1, DBNull.Value, DBNull.Value, 1, 1, 1, 1, 1, 1, 1, 0, 0, "2026-12-01", "2026-12-31", "08:00", "20:00", 9)));
        // DELETE_BY_CODE refuses a non-numeric code with FormatException instead of returning
        // text.
        Assert.Throws<FormatException>(() => q.GetFixedQuery(MDB, (int)Query_ScrollMsg.QueryID.DELETE_BY_CODE, P("nine")));
    }

    [Fact]
    public void SlaughterHouse()
    {
        var q = new Query_SlaughterHouse();
        // CountryCode is bare between the code and the quoted name, as in CuttingHall.
        Assert.Equal("Insert into TbSlaughterHouse (Code,CountryCode,SlaughterHouseName) Values (5,2,'House''s')",
            q.GetFixedQuery(MDB, (int)Query_SlaughterHouse.QueryID.INSERT, P(5, 2, "House's")));
        // The update has a space after the comma before SlaughterHouseName, like the CuttingHall
        // update.
        Assert.Equal("Update TbSlaughterHouse  set CountryCode=2, SlaughterHouseName='House''s' where Code=5",
            q.GetFixedQuery(MDB, (int)Query_SlaughterHouse.QueryID.UPDATE_BY_CODE, P(2, "House's", 5)));
    }

    [Fact]
    public void SlideShow()
    {
        var q = new Query_SlideShow();
        // DateHour 0, DateMinute 0 and DateSecond 5 are bare numbers, and every comma in this
        // insert, in both lists, is followed by a space.
        Assert.Equal("Insert into TbSlideShow (Code, File, DateHour, DateMinute, DateSecond, UseFlag, DateSetting, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, BeginDate, EndDate, BeginTime, EndTime)"
            + " Values (4, 'Kim''s.jpg', 0, 0, 5, 1, 1, 1, 1, 1, 1, 1, 0, 0, '2026-12-01', '2026-12-31', '08:00', '20:00')",
            q.GetFixedQuery(MDB, (int)Query_SlideShow.QueryID.INSERT,
                P(4, "Kim's.jpg", 0, 0, 5, 1, 1, 1, 1, 1, 1, 1, 0, 0, "2026-12-01", "2026-12-31", "08:00", "20:00")));
        // The update moves the code 4 to the end and has no spaces after commas until Tuesday.
        Assert.Equal("Update TbSlideShow  Set File='Kim''s.jpg',DateHour=0,DateMinute=0,DateSecond=5,UseFlag=1,DateSetting=1,Sunday=1,Monday=1,"
            + " Tuesday=1,Wednesday=1,Thursday=1,Friday=0,Saturday=0, BeginDate='2026-12-01', EndDate='2026-12-31', BeginTime='08:00', EndTime='20:00' where Code=4",
            q.GetFixedQuery(MDB, (int)Query_SlideShow.QueryID.UPDATE_BY_CODE,
                P("Kim's.jpg", 0, 0, 5, 1, 1, 1, 1, 1, 1, 1, 0, 0, "2026-12-01", "2026-12-31", "08:00", "20:00", 4)));
        // Text in a numeric slot is refused, not pasted into the SQL.
        Assert.Throws<FormatException>(() => q.GetFixedQuery(MDB, (int)Query_SlideShow.QueryID.INSERT,
            P(4, "Kim's.jpg", "five", 0, 5, 1, 1, 1, 1, 1, 1, 1, 0, 0, "2026-12-01", "2026-12-31", "08:00", "20:00")));
        // A non-numeric code in the update's last, key slot also throws.
        Assert.Throws<FormatException>(() => q.GetFixedQuery(MDB, (int)Query_SlideShow.QueryID.UPDATE_BY_CODE,
            P("Kim's.jpg", 0, 0, 5, 1, 1, 1, 1, 1, 1, 1, 0, 0, "2026-12-01", "2026-12-31", "08:00", "20:00", "four")));
        // The delete's single slot is the code, so "four" throws there too.
        Assert.Throws<FormatException>(() => q.GetFixedQuery(MDB, (int)Query_SlideShow.QueryID.DELETE_BY_CODE, P("four")));
    }

    [Fact]
    public void Store()
    {
        var q = new Query_Store();
        // Telephone and Description are quoted text, like the store name.
        Assert.Equal("Insert into TbStore (Code,StoreName,Telephone,Description) Values (2,'Kim''s','555','Main st')",
            q.GetFixedQuery(MDB, (int)Query_Store.QueryID.INSERT, P(2, "Kim's", "555", "Main st")));
        Assert.Equal("Update TbStore  set StoreName='Kim''s',Telephone='555',Description='Main st' where Code=2",
            q.GetFixedQuery(MDB, (int)Query_Store.QueryID.UPDATE_BY_CODE, P("Kim's", "555", "Main st", 2)));
    }

    [Fact]
    public void Symbol()
    {
        var q = new Query_Symbol();
        // The column is named Symbol, the same as the table's suffix and the constant in
        // ColumnName.
        Assert.Equal("Insert into TbSymbol (Code,Symbol) Values (1,'Kim''s')",
            q.GetFixedQuery(MDB, (int)Query_Symbol.QueryID.INSERT, P(1, "Kim's")));
        Assert.Equal("Update TbSymbol  set Symbol='Kim''s' where Code=1",
            q.GetFixedQuery(MDB, (int)Query_Symbol.QueryID.UPDATE_BY_CODE, P("Kim's", 1)));
        // A code that is not a number is refused, not pasted into the SQL.
        Assert.Throws<FormatException>(() => q.GetFixedQuery(MDB, (int)Query_Symbol.QueryID.INSERT, P("one", "Kim's")));
        // In the update the code is the second value, so "one" lands in the key slot and throws.
        Assert.Throws<FormatException>(() => q.GetFixedQuery(MDB, (int)Query_Symbol.QueryID.UPDATE_BY_CODE, P("Kim's", "one")));
        Assert.Throws<FormatException>(() => q.GetFixedQuery(MDB, (int)Query_Symbol.QueryID.DELETE_BY_CODE, P("one")));
    }

    [Fact]
    public void Tare()
    {
        var q = new Query_Tare();
        // 0.005m is a decimal and is written as 0.005 under the test run's culture. RuleTests
        // repeats this under de-DE, where plain formatting would give 0,005.
        Assert.Equal("Insert into TbTare (Code,TareValue,TareName) Values (7,0.005,'Tray''s')",
            q.GetFixedQuery(MDB, (int)Query_Tare.QueryID.INSERT, P(7, 0.005m, "Tray's")));
        // The tare value comes first and the code last.
        Assert.Equal("Update TbTare  set TareValue=0.005,TareName='Tray''s' where Code=7",
            q.GetFixedQuery(MDB, (int)Query_Tare.QueryID.UPDATE_BY_CODE, P(0.005m, "Tray's", 7)));
    }

    [Fact]
    public void Tax()
    {
        var q = new Query_Tax();
        // 10.5m is written bare with a point as Ratio, after the bare TaxType.
        Assert.Equal("Insert into TbTax (Code,TaxType,Ratio) Values (3,1,10.5)",
            q.GetFixedQuery(MDB, (int)Query_Tax.QueryID.INSERT, P(3, 1, 10.5m)));
        Assert.Equal("Update TbTax  set TaxType=1,Ratio=10.5 where Code=3",
            q.GetFixedQuery(MDB, (int)Query_Tax.QueryID.UPDATE_BY_CODE, P(1, 10.5m, 3)));
    }

    [Fact]
    public void Traceability()
    {
        var q = new Query_Traceability();
        // The four codes after Description are bare numbers, each preceded by a space.
        Assert.Equal("Insert into TbTraceability (Code, Description, BornCountry, BredCountry, SlaughterHouseCode, CuttingHallCode) Values (5,'Kim''s', 1, 2, 3, 4)",
            q.GetFixedQuery(MDB, (int)Query_Traceability.QueryID.INSERT, P(5, "Kim's", 1, 2, 3, 4)));
        // The update lists the same four codes without spaces and puts the code 5 last.
        Assert.Equal("Update TbTraceability  set Description='Kim''s',BornCountry=1,BredCountry=2,SlaughterHouseCode=3,CuttingHallCode=4 where Code=5",
            q.GetFixedQuery(MDB, (int)Query_Traceability.QueryID.UPDATE_BY_CODE, P("Kim's", 1, 2, 3, 4, 5)));
    }

    [Fact]
    public void TTFFont()
    {
        var q = new Query_TTFFont();
        // This table's key is FontID, not Code, in both the insert column list and the update's
        // where clause.
        Assert.Equal("Insert into TbTTFFont (FontID,FontName) Values (2,'Kim''s Gothic')",
            q.GetFixedQuery(MDB, (int)Query_TTFFont.QueryID.INSERT, P(2, "Kim's Gothic")));
        Assert.Equal("Update TbTTFFont  set FontName='Kim''s Gothic' where FontID=2",
            q.GetFixedQuery(MDB, (int)Query_TTFFont.QueryID.UPDATE_BY_CODE, P("Kim's Gothic", 2)));
    }

    [Fact]
    public void User()
    {
        var q = new Query_User();
        // UserPassword is quoted text like the names, so its apostrophe is doubled too; UserLevel
        // is bare.
        Assert.Equal("Insert into TbUser (Code,UserName,Nickname,UserPassword,UserLevel) Values (3,'Kim''s','K','pw''d',1)",
            q.GetFixedQuery(MDB, (int)Query_User.QueryID.INSERT, P(3, "Kim's", "K", "pw'd", 1)));
        Assert.Equal("Update TbUser  set UserName='Kim''s',Nickname='K',UserPassword='pw''d',UserLevel=1 where Code=3",
            q.GetFixedQuery(MDB, (int)Query_User.QueryID.UPDATE_BY_CODE, P("Kim's", "K", "pw'd", 1, 3)));
    }
}
