/*
 * Exercises BirthBusinessLogic end to end against the database. Register fills a BDParameters
 * list, calls birthCreateRegistration and, unless told not to, transferBirthToPermanent. Select
 * and Count wrap the retrieve and count calls, so each assertion can read rows from the temporary
 * or permanent table, or count births by sex, age range and normal or late registration.
 * SaveWithBRegParams skips the business logic and saves straight through the extended stored
 * procedure, using the parameter set BDParams builds. xUnit makes a new instance of the class for
 * every test, so the random place and district fields differ per test and keep each test's rows
 * apart.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BusinessLogic;
using DataEnumerations;
using Xunit;
using static DataEnumerations.DataQueries;

// BirthBusinessLogic registration and statistics (needs stubs/start.sh up, Database/20_birth.sql loaded).
// Every test's rows carry a place of delivery / district code of their own, so other rows never count.
public class BirthRegistrationTests
{
    /// <summary>
    /// Created afresh for each test along with the two scoping values below.
    /// </summary>
    readonly BirthBusinessLogic logic = new BirthBusinessLogic();
    /// <summary>
    /// Random place of delivery. Count uses it unless given another, which limits every count to
    /// the births this test registered.
    /// </summary>
    readonly string place = "Place " + Guid.NewGuid();
    /// <summary>
    /// District code made of BD plus the first 12 hex digits of a GUID. The district-filtered
    /// counts and reports use it.
    /// </summary>
    readonly string district = "BD" + Guid.NewGuid().ToString("N").Substring(0, 12);

    // A new registration as a caller fills the save columns, moved to the permanent table.
    int Register(string sex, DateTime born, bool transfer = true)
    {
        // Sex, date of birth, place, district and LOC code are the fields the counts, records and
        // reports filter on or return.
        BDParameters p = new BDParameters();
        p.addSingleParameter(BirthBusinessLogicParams.ChildsLastName.ToString(), "Mensah");
        p.addSingleParameter(BirthBusinessLogicParams.Sex.ToString(), sex);
        p.addSingleParameter(BirthBusinessLogicParams.Date_of_Birth.ToString(), born);
        p.addSingleParameter(BirthBusinessLogicParams.Place_of_Delivery.ToString(), place);
        p.addSingleParameter(BirthBusinessLogicParams.Normal_Normal_District_Code.ToString(), district);
        p.addSingleParameter(BirthBusinessLogicParams.O_LOC_Code.ToString(), "LOC1");
        // The returned key names the temporary row. After the transfer, SelectBirthRegistration
        // finds the permanent row under the same key.
        int key = logic.birthCreateRegistration(p);
        // Skipped for births that must stay in the temporary table, which the counts leave out.
        if (transfer) Assert.True(logic.transferBirthToPermanent(key));
        return key;
    }

    DataTable Select(Queries query, object key)
    {
        BDParameters p = new BDParameters();
        // The key goes under KeyBeingQueried whichever table the query reads, temporary or
        // permanent.
        p.AddParameter(BirthBusinessLogicRetrieveParams.KeyBeingQueried, key);
        return logic.birthRetrieveRegistration(query, p);
    }

    int Count(Sex sex, AgeRange_Type type, int from, int to, bool normal, string placeOfDelivery = null)
    {
        // Empty strings go to the other text filters. The ninth argument is the district code,
        // which CountsFollowEveryFilter sets by calling BirthRegistrationCount directly. normal
        // picks normal (true) or late (false) registrations.
        return logic.BirthRegistrationCount(sex, placeOfDelivery ?? place, type, from, to, "", normal, "", "", "");
    }

    // Saves a permanent birth through a command built with Connector.BDParams.AddBRegParams, as
    // DataConnector builds its commands; returns the O_BirthRegistration_ID output.
    internal static long SaveWithBRegParams(params (string name, object value)[] values)
    {
        // Connects to the SQLEXPRESS instance on this machine with Windows authentication.
        string connectionString = "Data Source=" + Environment.MachineName + "\\SQLEXPRESS;" +
            "Initial Catalog=CASHTRACKERTITHEACCOUNTS;" + "Trusted_Connection=Yes";
        using (SqlConnection connection = new SqlConnection(connectionString))
        {
            SqlCommand command = new SqlCommand("SaveBirthRegistration_Extended", connection);
            command.CommandType = CommandType.StoredProcedure;
            // AddBRegParams fills the command's whole parameter collection. The loop below only
            // sets values on names it created, and indexing an unknown name throws.
            new Connector.BDParams().AddBRegParams(ref command);
            foreach (var (name, value) in values) command.Parameters[name].Value = value;
            connection.Open();
            command.ExecuteNonQuery();
            // O_BirthRegistration_ID is an input-output parameter. After execution it holds the
            // key the procedure assigned.
            return Convert.ToInt64(command.Parameters["O_BirthRegistration_ID"].Value);
        }
    }

    [Fact]
    public void RegistrationIsCreatedTransferredUpdatedTaggedAndDeleted()
    {
        // Not transferred, so the first checks find the row only in the temporary table.
        int key = Register("Female", new DateTime(2025, 3, 22), transfer: false);
        Assert.True(key > 0);
        Assert.Equal("Mensah", Select(Queries.SelectBirthRegistration_Temp, key).Rows[0]["ChildsLastName"]);
        Assert.Equal(0, Select(Queries.SelectBirthRegistration, key).Rows.Count);

        Assert.True(logic.transferBirthToPermanent(key));
        Assert.Equal(0, Select(Queries.SelectBirthRegistration_Temp, key).Rows.Count);
        // Single fails if the permanent table holds anything but exactly one row under the key.
        DataRow row = Select(Queries.SelectBirthRegistration, key).Rows.Cast<DataRow>().Single();
        // Values come back as strings. The date of birth reads as yyyy-MM-dd HH:mm:ss.
        Assert.Equal(new object[] { "Female", place, "LOC1", "2025-03-22 00:00:00" },
            new[] { row["Sex"], row["Place_of_Delivery"], row["O_LOC_Code"], row["Date_of_Birth"] });

        BDParameters changed = new BDParameters();
        changed.addSingleParameter(BirthBusinessLogicParams.ID.ToString(), key);
        changed.addSingleParameter(BirthBusinessLogicParams.ChildsLastName.ToString(), "Owusu");
        // Only ID and ChildsLastName are sent. The next assertion shows the update keeps the other
        // columns, such as Sex.
        Assert.True(logic.birthUpdate(changed));
        row = Select(Queries.SelectBirthRegistration, key).Rows[0];
        Assert.Equal(new object[] { "Owusu", "Female" }, new[] { row["ChildsLastName"], row["Sex"] }); // the rest is kept

        // A tagged delete hides the row from SelectBirthRegistration, so a second tag finds
        // nothing and returns false.
        Assert.True(logic.birthTaggedDelete(key));
        Assert.Equal(0, Select(Queries.SelectBirthRegistration, key).Rows.Count);
        Assert.False(logic.birthTaggedDelete(key));          // a tagged registration is no longer found
        Assert.False(logic.birthTaggedDelete(int.MaxValue)); // no such registration

        int other = Register("Male", new DateTime(2025, 3, 22));
        Assert.Equal(1, Select(Queries.SelectBirthRegistration, other).Rows.Count);
        // A physical delete, tried on a second, freshly registered birth.
        Assert.True(logic.birthPhysicalDelete(other));
        Assert.Equal(0, Select(Queries.SelectBirthRegistration, other).Rows.Count);
    }

    [Fact]
    public void CountsFollowEveryFilter()
    {
        DateTime today = DateTime.Today;
        Register("Male", today.AddDays(-10));
        Register("Female", today.AddDays(-20));
        Register("Male", today.AddYears(-5).AddDays(-1)); // registered late, aged 5
        Register("Female", today.AddDays(-5), transfer: false); // not registered: never counted

        // Normal registrations aged 0 to 0 are the births 10 and 20 days old. The one born five
        // years and a day ago counts as late, and the untransferred one counts nowhere.
        Assert.Equal(2, Count(Sex.BothSexes, AgeRange_Type.Child, 0, 0, true));
        Assert.Equal(1, Count(Sex.Male, AgeRange_Type.Child, 0, 0, true));
        Assert.Equal(1, Count(Sex.BothSexes, AgeRange_Type.Child, 0, 0, false));
        // The late birth is aged 5, so it falls inside 4 to 6 and outside 1 to 3.
        Assert.Equal(1, Count(Sex.Male, AgeRange_Type.Child, 4, 6, false));
        Assert.Equal(0, Count(Sex.Male, AgeRange_Type.Child, 1, 3, false));
        Assert.Equal(0, Count(Sex.BothSexes, AgeRange_Type.Mother, 20, 40, true)); // no mother's age stored
        // Another place of delivery finds none of this test's rows.
        Assert.Equal(0, Count(Sex.BothSexes, AgeRange_Type.Child, 0, 0, true, "Nowhere " + Guid.NewGuid()));
        // With this test's district both normal births remain; an unknown district keeps none.
        Assert.Equal(2, logic.BirthRegistrationCount(Sex.BothSexes, place, AgeRange_Type.Child, 0, 0, "", true, "", district, ""));
        Assert.Equal(0, logic.BirthRegistrationCount(Sex.BothSexes, place, AgeRange_Type.Child, 0, 0, "", true, "", "other", ""));
    }

    [Fact]
    public void RecordsAndReportsCoverTheRegistrationDates()
    {
        DateTime today = DateTime.Today;
        int boy = Register("Male", today.AddDays(-3));
        Register("Female", today.AddDays(-4));

        // The births are 3 and 4 days old yet fall in a yesterday-to-today window, and the
        // 30-days-ago-to-yesterday window finds neither. So the dates filter on the day the rows
        // were registered, not on the date of birth.
        DataTable records = logic.BirthRegistrationRecords(Sex.BothSexes, place, 0, 0, today.AddDays(-1), today, "", "", true, "", "");
        Assert.Equal(2, records.Rows.Count);
        // Sex.Male leaves only the boy. The key comes back as a string.
        Assert.Equal(boy.ToString(), logic.BirthRegistrationRecords(Sex.Male, place, 0, 0, today, today, "", "", true, "", "").Rows[0]["BirthRegistration_ID"]);
        Assert.Equal(0, logic.BirthRegistrationRecords(Sex.BothSexes, place, 0, 0, today.AddDays(-30), today.AddDays(-1), "", "", true, "", "").Rows.Count);

        // Today's registrations in this district give one row: one male, one female, two in all,
        // each as text.
        DataRow report = logic.BirthRegistrationCountReport(today, today, "", true, "", district, "").Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { "1", "1", "2" }, new[] { report["male"], report["female"], report["total"] });

        DataTable dynamic = logic.DynamicBirthRegistrationCountReport(today, today, "", true, "", district, "", Sex.BothSexes, 0, 0);
        // One row per sex, each carrying its place of delivery. The assertion expects Female
        // before Male.
        Assert.Equal(new[] { "Female 1", "Male 1" }, dynamic.Rows.Cast<DataRow>().Select(r => r["sex"] + " " + r["total"]).ToArray());
        Assert.Equal(place, dynamic.Rows[0]["place_of_delivery"]);
        Assert.Equal(1, logic.DynamicBirthRegistrationCountReport(today, today, "", true, "", district, "", Sex.Male, 0, 0).Rows.Count);
    }

    [Fact]
    public void CommandBuiltWithAddBRegParamsSavesAPermanentBirth()
    {
        string name = "Kwame " + Guid.NewGuid();
        // Sets six parameters. The rest keep the values AddBRegParams gave them.
        long key = SaveWithBRegParams(("First_Name", name), ("Gender", "Male"), ("M_AGE", 31),
            ("Date_of_Birth", new DateTime(2025, 3, 22)), ("Date_of_Registration", new DateTime(2025, 4, 1)), ("Deleted", false));
        Assert.True(key > 0);
        DataRow row = Select(Queries.SelectBirthRegistration, key).Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { name, "Male", "2025-04-01 00:00:00" }, new[] { row["First_Name"], row["Gender"], row["Date_of_Registration"] });
        // A physical delete of the saved row returns true.
        Assert.True(logic.birthPhysicalDelete(key));
    }
}
