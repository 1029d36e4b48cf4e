/*
 * Checks DeathBusinessLogic against the database. Create writes a temporary registration under
 * this test's registry code, and Temp reads it back by identification number. After
 * transferDeathToPermanent, the tests check counts, grouped reports and the record listing. Count
 * passes AgeRange_Type.Child with empty text filters except the registry code. Cell picks one
 * numeric column out of the report row matching a key column. Only transferred registrations are
 * counted, so the second test expects zero before the transfer.
 */
using System;
using System.Data;
using System.Linq;
using BusinessLogic;
using DataEnumerations;
using Xunit;
using static DataEnumerations.DataQueries;

// Needs the SQL Server stand-in (stubs/start.sh) with Database/40_death.sql loaded.
// Every test works under a registry code of its own, so rows of other runs never count.
public class DeathRegistrationTests
{
    readonly DeathBusinessLogic logic = new DeathBusinessLogic();
    /// <summary>
    /// DR plus twelve hex digits of a GUID. Every count and report below filters on it.
    /// </summary>
    readonly string registry = "DR" + Guid.NewGuid().ToString("N").Substring(0, 12);

    int Create(string firstName, string sex, int age, string unit, DateTime died, DateTime registered)
    {
        BDParameters p = new BDParameters();
        p.addSingleParameter(DeathBusinessLogicParams.First_Name.ToString(), firstName);
        p.addSingleParameter(DeathBusinessLogicParams.Last_Name.ToString(), "Mensah");
        p.addSingleParameter(DeathBusinessLogicParams.Sex.ToString(), sex);
        p.addSingleParameter(DeathBusinessLogicParams.Age_At_Death.ToString(), age);
        // Unit of the age: Years, Months or Days. A 3-month or 10-day age counts as under one
        // year.
        p.addSingleParameter(DeathBusinessLogicParams.Age_At_Death_Interval.ToString(), unit);
        p.addSingleParameter(DeathBusinessLogicParams.Date_of_Death.ToString(), died);
        p.addSingleParameter(DeathBusinessLogicParams.Date_Registered.ToString(), registered);
        p.addSingleParameter(DeathBusinessLogicParams.Registry_Code.ToString(), registry);
        p.AddParameter(DeathBusinessLogicParams.Place_of_Death, "Hospital");
        return logic.deathCreateRegistration(p);
    }

    DataTable Temp(int key)
    {
        BDParameters p = new BDParameters();
        p.AddParameter(DeathBusinessLogicRetrieveParams.Identification_Number, key);
        return logic.deathRetrieveRegistration(Queries.SelectDeathRegistration_Temp, p);
    }

    /// <summary>
    /// from and to of -1 take every age, as the count of 4 shows. 0 to 0 means under one year.
    /// </summary>
    int Count(Sex sex, int from, int to, bool normal, string registryCode)
    {
        return logic.DeathRegistrationCount(sex, "", AgeRange_Type.Child, from, to, registryCode, normal, "", "", "");
    }

    static int Cell(DataTable t, string column, string value, string count)
    {
        // Single throws unless exactly one row has that key value. The count comes back as a
        // string and is parsed.
        DataRow row = t.Rows.Cast<DataRow>().Single(r => (string)r[column] == value);
        return int.Parse((string)row[count]);
    }

    [Fact]
    public void RegistrationIsCreatedReadUpdatedTaggedAndDeleted()
    {
        DateTime died = new DateTime(2024, 5, 2);
        int key = Create("Kofi", "Male", 61, "Years", died, died.AddDays(3));
        Assert.True(key > 0);
        DataRow row = Temp(key).Rows.Cast<DataRow>().Single();
        Assert.Equal("Kofi", row["First_Name"]);
        // The returned key is the row's Identification_Number, read back as text.
        Assert.Equal(key.ToString(), row["Identification_Number"]);

        BDParameters changed = new BDParameters();
        changed.addSingleParameter(DeathBusinessLogicParams.Identification_Number.ToString(), key);
        changed.addSingleParameter(DeathBusinessLogicParams.First_Name.ToString(), "Kwame");
        changed.addSingleParameter(DeathBusinessLogicParams.Registry_Code.ToString(), registry);
        Assert.True(logic.deathUpdate(changed));
        row = Temp(key).Rows.Cast<DataRow>().Single();
        Assert.Equal("Kwame", row["First_Name"]);
        Assert.NotEqual("", row["Entry_Date"]);

        // A tagged delete hides the row from Temp, so tagging it again returns false.
        Assert.True(logic.deathTaggedDelete(key));
        Assert.Equal(0, Temp(key).Rows.Count);
        Assert.False(logic.deathTaggedDelete(key));        // tagged rows are no longer found
        Assert.False(logic.deathTaggedDelete(int.MaxValue)); // no such registration

        int other = Create("Esi", "Female", 30, "Years", died, died);
        Assert.Equal(1, Temp(other).Rows.Count);
        Assert.True(logic.deathPhysicalDelete(other));
        Assert.Equal(0, Temp(other).Rows.Count);
    }

    [Fact]
    public void TransferredRegistrationsAreCountedAndReported()
    {
        DateTime died = new DateTime(2003, 6, 10);
        DateTime from = died, to = died.AddYears(3);
        // Taken before this test's rows exist and compared by difference afterwards, because this
        // report takes no registry filter and counts rows of other runs too.
        DataTable lateBefore = logic.LateDeathRegistrationCountReport_b(from, to);
        int[] keys =
        {
            Create("Baby boy", "Male", 3, "Months", died, died.AddDays(5)),
            Create("Baby girl", "Female", 10, "Days", died, died.AddDays(1)),
            Create("Toddler", "Male", 2, "Years", died, died.AddDays(20)),
            Create("Aunt", "Female", 40, "Years", died, died.AddDays(30)),
            Create("Grandfather", "Male", 70, "Years", died, died.AddYears(2)), // late: after 30 days
        };
        Assert.Equal(0, Count(Sex.BothSexes, -1, -1, true, registry)); // only permanent ones count
        foreach (int key in keys) Assert.True(logic.transferDeathToPermanent(key));

        // Four registrations fall within 30 days of death and count as normal. The one registered
        // two years later is the only late registration.
        Assert.Equal(4, Count(Sex.BothSexes, -1, -1, true, registry));
        Assert.Equal(1, Count(Sex.BothSexes, -1, -1, false, registry));
        // Females: the girl aged 10 days and the woman aged 40.
        Assert.Equal(2, Count(Sex.Female, -1, -1, true, registry));
        Assert.Equal(2, Count(Sex.BothSexes, 0, 0, true, registry));     // under one year
        // Males aged 1 to 4: only the boy aged 2 years.
        Assert.Equal(1, Count(Sex.Male, 1, 4, true, registry));
        Assert.Equal(0, Count(Sex.BothSexes, -1, -1, true, registry + "X"));

        // Under one year: the boy of 3 months and the girl of 10 days.
        DataTable underOne = logic.DeathRegistrationCountReport_UnderOne(from, to, registry, true, "", "", "");
        Assert.Equal(1, Cell(underOne, "registry_code", registry, "male"));
        Assert.Equal(1, Cell(underOne, "registry_code", registry, "female"));
        Assert.Equal(2, Cell(underOne, "registry_code", registry, "total"));
        DataTable oneToFour = logic.DeathRegistrationCountReport_1To4(from, to, registry, true, "", "", "");
        Assert.Equal(1, Cell(oneToFour, "registry_code", registry, "total"));
        Assert.Equal(4, Cell(logic.DeathRegistrationCountReport(from, to, registry, true, "", "", ""), "registry_code", registry, "total"));
        // Females aged 30 to 50: only the one aged 40.
        Assert.Equal(1, Cell(logic.DynamicDeathRegistrationCountReport(Sex.Female, 30, 50, from, to, registry, "", true, "", ""), "registry_code", registry, "total"));
        DataTable byAge = logic.DeathRegistrationCountReport_b(from, to, registry, true, "", "", "");
        // Only groups holding normal registrations appear, in age order. The late registration
        // aged 70 is left out.
        Assert.Equal(new[] { "Under 1", "1-4", "35-44" }, byAge.Rows.Cast<DataRow>().Select(r => (string)r["age_group"]));

        DataTable lateAfter = logic.LateDeathRegistrationCountReport_b(from, to);
        // Sums the male column of the 65+ rows. The man aged 70 raises it by one.
        int Late(DataTable t) => t.Rows.Cast<DataRow>().Where(r => (string)r["age_group"] == "65+").Sum(r => int.Parse((string)r["male"]));
        Assert.Equal(1, Late(lateAfter) - Late(lateBefore));

        // Registration dates 1 to 20 days after death keep the rows registered on days 1, 5 and 20
        // and drop the one on day 30. The assertion expects them in order of registration date.
        DataTable records = logic.DeathRegistrationRecords(Sex.BothSexes, "", -1, -1, died.AddDays(1), died.AddDays(20), registry, "", true, "", "");
        Assert.Equal(new[] { "Baby girl", "Baby boy", "Toddler" }, records.Rows.Cast<DataRow>().Select(r => (string)r["first_name"]));
    }
}
