/*
 * Checks the contribution reports and the birth field reports of BirthBusinessLogic against rows
 * each test writes itself. Contributions are saved as one-row DataTables through
 * DataConnector.Save into the file details table, and a fresh batch month confines each report to
 * one test's rows. Births are created and transferred through the business logic, then saved again
 * through the extended procedure to give them a registry code and today's registration date; a
 * fresh registry code isolates them. Column and Rows turn result tables into sorted strings, and
 * Normal makes numbers and dates comparable whatever text form they come back in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BusinessLogic;
using Connector;
using DataEnumerations;
using Xunit;

// The contribution reports of BirthBusinessLogic (Database/30_birth_reports.sql).
// Needs the stand-in up (stubs/start.sh). Every test works on its own fresh batch month / registry code.
public class BirthReportTests
{
    readonly BirthBusinessLogic logic = new BirthBusinessLogic();
    /// <summary>
    /// A window from yesterday to tomorrow around today's saves. The reports find rows whose
    /// receipt dates lie in 2025 outside it, so the window applies to when rows were entered.
    /// </summary>
    static readonly DateTime From = DateTime.Today.AddDays(-1), To = DateTime.Today.AddDays(1);

    /// <summary>
    /// Prefix plus ten hex digits of a new GUID, used as a batch month or registry code that no
    /// other test shares.
    /// </summary>
    static string Fresh(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);

    // A contribution as the program stores one: a DataTable of FileParams columns saved to TableName.FileDetails.
    static void SaveContribution(string batch, string ssn, string employer, decimal? amount, DateTime? received, string period, string branch)
    {
        // Columns are named after the FileParams values and typed object, so a missing field can
        // hold DBNull.
        DataTable t = new DataTable();
        foreach (DataQueries.FileParams p in new[] { DataQueries.FileParams.Batch_Month, DataQueries.FileParams.Soc_Security,
            DataQueries.FileParams.Employer_Number, DataQueries.FileParams.Amount, DataQueries.FileParams.Receipt_Date,
            DataQueries.FileParams.Period_Of_Contribution, DataQueries.FileParams.Branch_Name })
            t.Columns.Add(p.ToString(), typeof(object));
        // Each null becomes DBNull.Value so the stored field is NULL. The casts to object let ??
        // mix strings, decimals and dates.
        t.Rows.Add(batch, ssn, (object)employer ?? DBNull.Value, (object)amount ?? DBNull.Value,
            (object)received ?? DBNull.Value, (object)period ?? DBNull.Value, (object)branch ?? DBNull.Value);
        // This Save overload takes no key argument.
        new DataConnector().Save(t, TableName.FileDetails);
    }

    /// <summary>
    /// Sorted, so assertions do not depend on the order in which a report returns rows.
    /// </summary>
    static string[] Column(DataTable t, string column) =>
        t.Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(s => s).ToArray();

    [Fact]
    public void BlankAndUnrecognisedContributionReportsFindExactlyTheirRows()
    {
        string batch = Fresh("B"), other = Fresh("B");
        DateTime received = new DateTime(2025, 3, 3);
        // FULL has every field filled. Each row below spoils exactly one field, so each report
        // should return exactly one SSN.
        SaveContribution(batch, "FULL", "E1", 100m, received, "202503", "Accra");
        SaveContribution(batch, "NORECEIPT", "E1", 100m, null, "202503", "Accra");
        SaveContribution(batch, "NOAMOUNT", "E1", null, received, "202503", "Accra");
        // An empty employer string still counts as blank.
        SaveContribution(batch, "NOEMPLOYER", "", 100m, received, "202503", "Accra");
        SaveContribution(batch, "NOPERIOD", "E1", 100m, received, "", "Accra");
        // Period 202513 has month 13: it is filled, so the blank report skips it, but the
        // unrecognised report finds it.
        SaveContribution(batch, "BADPERIOD", "E1", 100m, received, "202513", "Accra");
        SaveContribution(other, "OTHERBATCH", null, null, null, null, null);   // blank in every field, another batch month

        // Registry, town, district and region name no field of a contribution: they do not filter these reports.
        Assert.Equal(new[] { "NORECEIPT" }, Column(logic.ReportOnBlankReceiptDate(From, To, "ANY", true, "ANY", "ANY", "ANY", batch), "Soc_Security"));
        // NormalRegistration false still finds the row, so that flag does not filter contribution
        // reports either.
        Assert.Equal(new[] { "NOAMOUNT" }, Column(logic.Report_Of_Blank_Amount(From, To, "", false, "", "", "", batch), "Soc_Security"));
        Assert.Equal(new[] { "NOEMPLOYER" }, Column(logic.Report_Of_Blank_Employer_Number(From, To, "", true, "", "", "", batch), "Soc_Security"));
        Assert.Equal(new[] { "NOPERIOD" }, Column(logic.Report_Of_Blank_Period(From, To, "", true, "", "", "", batch), "Soc_Security"));
        DataTable bad = logic.Report_Of_Unrecognised_Period(From, To, "", true, "", "", "", batch);
        Assert.Equal(new[] { "BADPERIOD" }, Column(bad, "Soc_Security"));
        // The report returns the bad period as stored.
        Assert.Equal("202513", bad.Rows[0]["Period_Of_Contribution"]);

        // Rows entered outside the date range are left out.
        Assert.Equal(0, logic.ReportOnBlankReceiptDate(From.AddDays(-30), From.AddDays(-20), "", true, "", "", "", batch).Rows.Count);
    }

    [Fact]
    public void ContributionAnalysesCountContributionsAndEmployers()
    {
        string batch = Fresh("C");
        DateTime d1 = new DateTime(2025, 3, 1), d2 = new DateTime(2025, 3, 2);
        // EMPA makes two contributions of 100. EMPB makes one of 100 on another date at another
        // branch. EMPC makes one of 50.
        SaveContribution(batch, "S1", "EMPA", 100m, d1, "202503", "Accra");
        SaveContribution(batch, "S2", "EMPA", 100m, d1, "202503", "Accra");
        SaveContribution(batch, "S3", "EMPB", 100m, d2, "202503", "Kumasi");
        SaveContribution(batch, "S4", "EMPC", 50m, d1, "202503", "Accra");

        // key -> (contributions, employers, total)
        Assert.Equal(new[] { "100:3:2:300", "50:1:1:50" },
            Rows(logic.Contribution_Analysis_By_Amounts(From, To, "", true, "", "", "", batch), "Amount", "number_of_contributions", "number_of_employers", "total_amount"));
        // employers grouped by how many contributions each made: EMPB and EMPC made one, EMPA two.
        Assert.Equal(new[] { "1:2:150", "2:1:200" },
            Rows(logic.Contribution_Analysis_By_Number_Of_Contributions(From, To, "", true, "", "", "", batch), "number_of_contributions", "number_of_employers", "total_amount"));
        // By branch: Accra holds S1, S2 and S4 from EMPA and EMPC, 100+100+50 = 250. Kumasi holds
        // EMPB's 100.
        Assert.Equal(new[] { "Accra:3:2:250", "Kumasi:1:1:100" },
            Rows(logic.Report_Of_Contributions_By_Area_By_SSNIT_Branches(From, To, "", true, "", "", "", batch), "Branch_Name", "number_of_contributions", "number_of_employers", "total_amount"));
        // By receipt date the split is the same as by branch: 1 March holds the three Accra rows
        // and 2 March the Kumasi row. Normal cuts each date to yyyy-MM-dd.
        Assert.Equal(new[] { "2025-03-01:3:2:250", "2025-03-02:1:1:100" },
            Rows(logic.Report_Of_Contributions_By_Date_Received(From, To, "", true, "", "", "", batch), "date_received", "number_of_contributions", "number_of_employers", "total_amount"));
        // The whole batch: four contributions from three employers totalling 350.
        Assert.Equal(new[] { batch + ":4:3:350" },
            Rows(logic.Report_Of_Number_Of_Contributing_Employers_By_Batch_Month(From, To, "", true, "", "", "", batch), "Batch_Month", "number_of_contributions", "number_of_employers", "total_amount"));
    }

    // A permanent birth as the program makes one (birthCreateRegistration, transferBirthToPermanent); its registry
    // code and registration date, which the create table lacks, set by the permanent save (Connector.BDParams.AddBRegParams).
    long SaveBirth(string registry, bool normal, string ssn, string loc, string option)
    {
        BDParameters p = new BDParameters();
        p.addSingleParameter(DataQueries.BirthBusinessLogicParams.ChildsLastName.ToString(), "Report");
        // Decides whether the field reports find this birth when asked for normal (true) or late
        // (false) registrations.
        p.addSingleParameter(DataQueries.BirthBusinessLogicParams.o_Normal_Registration.ToString(), normal);
        // A null argument leaves the field out of the list, so the birth is stored without it and
        // the blank-field reports find it.
        if (ssn != null) p.addSingleParameter(DataQueries.BirthBusinessLogicParams.Social_Security_Number.ToString(), ssn);
        if (loc != null) p.addSingleParameter(DataQueries.BirthBusinessLogicParams.O_LOC_Code.ToString(), loc);
        if (option != null) p.addSingleParameter(DataQueries.BirthBusinessLogicParams.o_Default_Option_Code.ToString(), option);
        int key = logic.birthCreateRegistration(p);
        Assert.True(key > 0);
        logic.transferBirthToPermanent(key);
        using (SqlConnection con = new SqlConnection("Data Source=" + Environment.MachineName + "\\SQLEXPRESS;Initial Catalog=CASHTRACKERTITHEACCOUNTS;Trusted_Connection=Yes"))
        {
            SqlCommand cmd = new SqlCommand("SaveBirthRegistration_Extended", con) { CommandType = CommandType.StoredProcedure };
            new BDParams().AddBRegParams(ref cmd);
            // The transferred key, passed as a long. SSN4's absence from the blank reports shows
            // the resave keeps fields it is not given, such as the SSN and LOC code.
            cmd.Parameters["BirthRegistration_ID"].Value = (long)key;
            cmd.Parameters["Registry_Code"].Value = registry;
            // Today's date places the row inside From..To.
            cmd.Parameters["Date_of_Registration"].Value = DateTime.Today;
            con.Open();
            cmd.ExecuteNonQuery();
        }
        return key;
    }

    [Fact]
    public void BirthFieldReportsFindBlankAndOptionCodeRowsOfTheirRegistry()
    {
        // Fresh registry code that every birth report below filters on.
        string registry = Fresh("R");
        long blankSsn = SaveBirth(registry, true, null, "L1", "E");
        // The option code is a lower-case f, which the option F report still finds. blankSsn above
        // carries option E.
        long blankLoc = SaveBirth(registry, true, "SSN2", null, "f");
        // Q is neither E nor F, so only the unrecognised report lists this birth.
        long unknown = SaveBirth(registry, true, "SSN3", "L3", "Q");
        SaveBirth(registry, true, "SSN4", "L4", null);           // filled, no option code: in none of the reports
        long late = SaveBirth(registry, false, null, null, "E"); // a late registration

        // Runs a birth report for this registry over From..To and returns its sorted keys. The
        // batch argument varies between calls without changing the result.
        Func<Func<DateTime, DateTime, string, bool, string, string, string, string, DataTable>, bool, string[]> keys =
            (report, normal) => Column(report(From, To, registry, normal, "", "", "", "any batch"), "BirthRegistration_ID");
        Assert.Equal(new[] { blankSsn.ToString() }, keys(logic.Report_Of_Blank_Social_Security_Number, true));
        Assert.Equal(new[] { blankLoc.ToString() }, keys(logic.Report_Of_Blank_LOC_Code, true));
        Assert.Equal(new[] { blankSsn.ToString() }, keys(logic.Report_Of_Option_Code_E, true));
        Assert.Equal(new[] { blankLoc.ToString() }, keys(logic.Report_Of_Option_Code_F, true));
        DataTable unrecognised = logic.Report_Of_Unrecognised_Option_Code(From, To, registry, true, "", "", "", "");
        Assert.Equal(new[] { unknown.ToString() }, Column(unrecognised, "BirthRegistration_ID"));
        // The report also returns the offending option code.
        Assert.Equal("Q", unrecognised.Rows[0]["o_Default_Option_Code"]);

        // NormalRegistration false asks for the late registrations; a date range without the registration finds none.
        Assert.Equal(new[] { late.ToString() }, keys(logic.Report_Of_Blank_Social_Security_Number, false));
        // The late birth also carries option E, and only the false flag finds it.
        Assert.Equal(new[] { late.ToString() }, keys(logic.Report_Of_Option_Code_E, false));
        Assert.Equal(0, logic.Report_Of_Blank_LOC_Code(From.AddDays(-30), From.AddDays(-20), registry, true, "", "", "", "").Rows.Count);
    }

    // Each row as "a:b:c", numbers and dates normalised (values come back as strings).
    static string[] Rows(DataTable t, params string[] columns) =>
        t.Rows.Cast<DataRow>().Select(r => string.Join(":", columns.Select(c => Normal(r[c].ToString())))).OrderBy(s => s).ToArray();

    /// <summary>
    /// A decimal is tried first, so 300.00 and 300 both become 300. A value that is not a number
    /// but parses as a date becomes yyyy-MM-dd, so 2025-03-01 00:00:00 becomes 2025-03-01. Anything
    /// else is returned as given.
    /// </summary>
    static string Normal(string v)
    {
        decimal d; DateTime dt;
        // The format 0.## drops trailing zeros, so 12.50 becomes 12.5.
        if (decimal.TryParse(v, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d)) return d.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
        if (DateTime.TryParse(v, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt)) return dt.ToString("yyyy-MM-dd");
        return v;
    }
}
