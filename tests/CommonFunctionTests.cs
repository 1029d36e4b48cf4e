/*
 * Unit checks of the date and name helpers of ServerSideCommonFuncions, of how BDParameters stores
 * and replaces values, and of the parameters BDParams.AddBRegParams puts on a command. None of
 * these tests opens a connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Connector;
using DataEnumerations;
using Xunit;

public class CommonFunctionTests
{
    readonly ServerSideCommonFuncions functions = new ServerSideCommonFuncions();

    /// <summary>
    /// 11 takes TH while 1 and 31 take ST, so the suffix depends on the last two digits of the day.
    /// </summary>
    [Theory]
    [InlineData(1, "1ST")]
    [InlineData(2, "2ND")]
    [InlineData(3, "3RD")]
    [InlineData(11, "11TH")]
    [InlineData(22, "22ND")]
    [InlineData(31, "31ST")]
    public void DayNumberCarriesItsSuffix(int day, string expected)
    {
        Assert.Equal(expected, functions.extractDateNo(new DateTime(2025, 3, day)));
    }

    [Fact]
    public void MonthAndYearAreSpelledOut()
    {
        // Needs a culture with English month names, such as the en-US culture the server sets in
        // Main.
        Assert.Equal("March 2025", functions.extractMonthYear(new DateTime(2025, 3, 22)));
    }

    [Fact]
    public void FullNameLeavesOutAnEmptyMiddleName()
    {
        Assert.Equal("Ama Mensah", functions.extractFullname("Ama", "", "Mensah"));
        Assert.Equal("Ama Serwa Mensah", functions.extractFullname("Ama", "Serwa", "Mensah"));
    }

    [Fact]
    public void AddParameterFillsOnlyTheNamesItsOverloadLists()
    {
        BDParameters list = new BDParameters();
        list.AddParameter(DataQueries.UserGroupParams.NameOfGroup, "Registrars");
        // The UserGroup overload stores NameOfGroup, gives UserGroup_ID a DBNull.Value, and does
        // not store Principal, which reads back as null.
        list.AddParameter(DataQueries.UserGroupParams.Principal, "dropped");
        Assert.Equal("Registrars", list.getParameterValueString("NameOfGroup"));
        Assert.Equal(DBNull.Value, list.getParameterValueString("UserGroup_ID"));
        Assert.Null(list.getParameterValueString("Principal"));
    }

    [Fact]
    public void BooleanValuesAreReadAsOneOrZero()
    {
        BDParameters list = new BDParameters();
        list.AddParameter(DataQueries.RegistryParams.Deleted, true);
        // A true flag reads back as the integer 1. Adding the same name again replaces the value,
        // here with 0.
        Assert.Equal(1, list.getParameterValueString("Deleted"));
        list.AddParameter(DataQueries.RegistryParams.Deleted, false);
        Assert.Equal(0, list.getParameterValueString("Deleted"));
    }

    [Fact]
    public void SingleRowTableReplacesTheList()
    {
        BDParameters list = new BDParameters();
        list.AddParameter(DataQueries.RegistryParams.Registry_ID, 7);
        DataTable table = new DataTable();
        table.Columns.Add("Registry_Name");
        table.Rows.Add("Accra Central");
        // The table's single row replaces the whole list, one entry per column, so Registry_ID is
        // gone.
        list.addSingleRowTable(table);
        Assert.Equal(1, list.Count);
        Assert.Equal("Accra Central", list.getParameterValueString("Registry_Name"));
        Assert.Null(list.getParameterValueString("Registry_ID"));
    }

    [Fact]
    public void BirthRegistrationCommandCarriesItsParameters()
    {
        SqlCommand command = new SqlCommand();
        new BDParams().AddBRegParams(ref command);
        // 58 parameters in all; adding or removing one in AddBRegParams changes this count.
        Assert.Equal(58, command.Parameters.Count);
        Assert.Equal(SqlDbType.DateTime, command.Parameters["Date_of_Birth"].SqlDbType);
        Assert.Equal(ParameterDirection.InputOutput, command.Parameters["O_BirthRegistration_ID"].Direction);
    }
}
