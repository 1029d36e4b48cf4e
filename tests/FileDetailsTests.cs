/*
 * Exercises FileDetailsData against a live database. A file row is created, moved through each
 * send and receive update, and read back after every step. Contributions and registry and district
 * rows are saved through DataConnector and then looked up, and birth certificates and register
 * copies are built from a saved birth. Tagged and physical deletes are also checked. Each test
 * makes its own keys from a Guid or a random number, so rows left by earlier runs do not match.
 * The helpers Params, File and Values turn inputs and rows into plain strings that the asserts
 * compare in column order.
 */
using System;
using System.Data;
using System.Linq;
using Connector;
using DataEnumerations;
using FileDetails;
using Registry;
using Xunit;
using static DataEnumerations.DataQueries;

// FileDetailsData: file tracking and deletes, contributions and birth certificates
// (needs stubs/start.sh up with Database/10_reference.sql and 20_birth.sql loaded).
public class FileDetailsTests
{
    /// <summary>
    /// xUnit builds a fresh class instance for each Fact, so no state carries between tests through
    /// this field.
    /// </summary>
    readonly FileDetailsData files = new FileDetailsData();

    /// <summary>
    /// Calls addSingleParameter once per pair, in the order given, and returns an empty list when
    /// no pairs are passed. Names are plain strings, not the FileParams enumeration, so a misspelt
    /// name is not caught at compile time.
    /// </summary>
    static BDParameters Params(params (string name, object value)[] pairs)
    {
        BDParameters list = new BDParameters();
        foreach (var (name, value) in pairs) list.addSingleParameter(name, value);
        return list;
    }

    /// <summary>
    /// Uses the retrieve overload that takes a bare key. Single() fails the test if the id matches
    /// no row or more than one.
    /// </summary>
    DataRow File(object id) => files.retrieve(Queries.SelectFile, id).Rows.Cast<DataRow>().Single();

    /// <summary>
    /// Reads each named column as ToString() text, in the order asked, so one Assert.Equal can
    /// compare a whole row against an array. As the asserts show, dates come back as text like
    /// "2025-03-22 00:00:00" and flags as "True" or "False".
    /// </summary>
    static string[] Values(DataRow row, params string[] columns) => columns.Select(c => row[c].ToString()).ToArray();

    [Fact]
    public void FileIsCreatedMovedAndReadBackWithTheMovedValues()
    {
        // The Guid suffix makes the file number unique, so the lookup by filenumber below finds
        // exactly this row.
        string number = "F-" + Guid.NewGuid();
        Assert.True(files.create(Params(("filenumber", number), ("fileitem", "Birth register 2025"), ("registry_regid", "R1"),
            ("currentregistry_regid", "R1"), ("currentdepartment", "Records"), ("status", "Posted"),
            ("posteddate", new DateTime(2025, 3, 22)))));
        // create returns only a bool, so the generated id is found by looking the row up again by
        // its unique file number.
        DataRow row = files.retrieve(Queries.SelectFile, Params(("filenumber", number))).Rows.Cast<DataRow>().Single();
        string id = row["id"].ToString();
        // A new file starts with Deleted false, and posteddate reads back at midnight.
        Assert.Equal(new[] { "Birth register 2025", "Records", "Posted", "2025-03-22 00:00:00", "False" },
            Values(File(id), "fileitem", "currentdepartment", "status", "posteddate", "Deleted"));

        // Each movement stores its own columns only (the department passed with a send is not a move).
        Assert.True(files.updateSend(Params(("id", id), ("Send", "R2"), ("status", "Sent"), ("statusdate", new DateTime(2025, 3, 23)),
            ("currentdepartment", "Elsewhere"), ("filenumber", "changed"))));
        // updateSend stored Send, status and statusdate. It left currentdepartment, filenumber and
        // currentregistry_regid at their old values even though new ones were passed.
        Assert.Equal(new[] { "R2", "Sent", "2025-03-23 00:00:00", "Records", number, "R1" },
            Values(File(id), "Send", "status", "statusdate", "currentdepartment", "filenumber", "currentregistry_regid"));

        // A registry receive moves currentregistry_regid and the owner along with Receive and
        // status.
        Assert.True(files.updateReceive(Params(("id", id), ("Receive", "R2"), ("currentregistry_regid", "R2"), ("currentowner_userid", "u7"), ("status", "Received"))));
        Assert.Equal(new[] { "R2", "R2", "u7", "Received" }, Values(File(id), "Receive", "currentregistry_regid", "currentowner_userid", "status"));

        // A department send followed by a department receive sets currentdepartment and the owner
        // only on the receive.
        Assert.True(files.updateDepartmentSend(Params(("id", id), ("Send", "Births"), ("status", "Sent to Births"))));
        Assert.True(files.updateDepartmentReceive(Params(("id", id), ("Receive", "Births"), ("currentdepartment", "Births"), ("currentowner_userid", "u8"), ("status", "In Births"))));
        Assert.Equal(new[] { "Births", "Births", "Births", "u8", "In Births" }, Values(File(id), "Send", "Receive", "currentdepartment", "currentowner_userid", "status"));

        Assert.True(files.updateReceiveToStore(Params(("id", id), ("Receive", "Store"), ("currentdepartment", "Store"), ("status", "In store"))));
        Assert.Equal(new[] { "Store", "In store" }, Values(File(id), "currentdepartment", "status"));
        // Sending from the store writes Send, status and remarks. It leaves currentdepartment at
        // "Store", the value set by updateReceiveToStore.
        Assert.True(files.updateSendFromStore(Params(("id", id), ("Send", "Records"), ("status", "Out of store"), ("remarks", "to records"))));
        Assert.Equal(new[] { "Records", "Out of store", "to records", "Store" }, Values(File(id), "Send", "status", "remarks", "currentdepartment"));

        // A plain update with only id and status changes just the status.
        Assert.True(files.update(Params(("id", id), ("status", "Closed"))));
        Assert.Equal("Closed", File(id)["status"]);
        // No created row reaches long.MaxValue, so the lookup returns an empty table.
        Assert.Equal(0, files.retrieve(Queries.SelectFile, long.MaxValue).Rows.Count);
    }

    [Fact]
    public void ContributionSavedThroughTheConnectorIsFoundByItsFileParams()
    {
        // Format "N" gives 32 hex digits with no hyphens, so the value is unique per run.
        string ssn = "S" + Guid.NewGuid().ToString("N");
        DataTable contribution = new DataTable();
        // The columns are typed object, so each cell keeps the CLR type put in it: decimal,
        // DateTime or string.
        foreach (string c in new[] { "Soc_Security", "Surname", "Amount", "Receipt_Date", "Batch_Month", "Entry_User" })
            contribution.Columns.Add(c, typeof(object));
        contribution.Rows.Add(ssn, "Mensah", 125.5m, new DateTime(2025, 3, 22), "2025-03", "clerk");
        // Saving under TableName.FileDetails places the contribution among the rows that
        // SelectFile reads.
        new DataConnector().Save(contribution, TableName.FileDetails);

        BDParameters query = new BDParameters();
        query.AddParameter(FileParams.Soc_Security, ssn); // sends the whole FileParams list
        DataRow row = files.retrieve(Queries.SelectFile, query).Rows.Cast<DataRow>().Single();
        // The decimal 125.5 reads back as "125.5", and FileDetails_ID equals the row's own id.
        Assert.Equal(new[] { "Mensah", "125.5", "2025-03-22 00:00:00", "2025-03", "clerk", row["id"].ToString() },
            Values(row, "Surname", "Amount", "Receipt_Date", "Batch_Month", "Entry_User", "FileDetails_ID"));
    }

    [Fact]
    public void CertificatesAreFilledFromTheStoredBirthRegistryAndDistrict()
    {
        // Each code and name is unique per run, so the certificates can only pick up the registry
        // and district saved here.
        string code = "RC-" + Guid.NewGuid(), districtCode = "DC-" + Guid.NewGuid(), districtName = "District " + Guid.NewGuid();
        // RegistryData.create / DistrictData.create cannot carry a code or a name: save as their procedures take them.
        DataTable registry = new DataTable();
        foreach (string c in new[] { "Registry_Code", "Registry_Name", "District_Code" }) registry.Columns.Add(c, typeof(object));
        // The registry row holds districtCode, which links it to the district row saved next.
        registry.Rows.Add(code, "Accra Central", districtCode);
        new DataConnector().Save(registry, TableName.Registry);
        DataTable district = new DataTable();
        foreach (string c in new[] { "District_Name", "District_code" }) district.Columns.Add(c, typeof(object));
        district.Rows.Add(districtName, districtCode);
        new DataConnector().Save(district, TableName.District);

        string last = "Mensah" + Guid.NewGuid().ToString("N").Substring(0, 6);
        // SaveWithBRegParams saves a birth and returns its key. Registry_Code ties that birth to
        // the registry above.
        long key = BirthRegistrationTests.SaveWithBRegParams(("First_Name", "Kwame"), ("Middle_Name", "Ofori"), ("Last_Name", last),
            ("Gender", "Male"), ("Date_of_Birth", new DateTime(2025, 3, 22)), ("Date_of_Registration", new DateTime(2025, 4, 1)),
            ("Registry_Code", code), ("Serial_Number", "S-17"), ("District_of_Delivery_location", "Osu Klottey"),
            ("F_First_Name", "Kofi"), ("F_Last_Name", last), ("F_Nationality", "Ghanaian"), ("M_First_Name", "Ama"),
            ("M_Last_Name", "Boateng"), ("Registrar_Name", "E. Asante"));

        // The copies spell dates from ToLongDateString() read as "dddd, MMMM d, yyyy": the en-US format.
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        // The culture is set before the certificates are built. finally restores the old culture
        // even when an assert fails, so other tests keep theirs.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        try
        {
            // Traced from the expected values: 22 March 2025 becomes birthdayno "22ND" and
            // birthmonthyear "MARCH 2025". The child's name joins first, middle and last names
            // with spaces. The father's and mother's names join first and last names.
            DataRow certificate = files.createBirthCertificate(key).Rows.Cast<DataRow>().Single();
            Assert.Equal(new[] { "Kwame Ofori " + last, "22ND", "MARCH 2025", "Accra Central", "Osu Klottey", "Kofi " + last, "Ghanaian", "Ama Boateng", "S-17", "Male", key.ToString() },
                Values(certificate, "nameofchild", "birthdayno", "birthmonthyear", "registryname", "districtname", "fathername",
                    "fathernationality", "mothermaidenname", "serialnumber", "childgender", "recordid"));
            // Both register copies must give the same row. Birthday and registration date come as
            // single upper-case strings, so 1 April 2025 becomes "1ST APRIL 2025".
            // registrydistrict comes from the district whose code the registry row holds.
            // fatheroccupation, never given, reads as an empty string.
            foreach (DataTable copy in new[] { files.createCertCopyOfEntInRegOfBirthMain(key), files.createCertCopyOfEntInRegOfBirth(key) })
            {
                DataRow row = copy.Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { "Kwame Ofori " + last, "22ND MARCH 2025", "1ST APRIL 2025", "Accra Central", districtName, "E. Asante", "" },
                    Values(row, "nameofchild", "birthday", "dateofregistration", "registryname", "registrydistrict", "registrarname", "fatheroccupation"));
            }
        }
        finally { System.Globalization.CultureInfo.CurrentCulture = culture; }

        // Each of the three builders returns an empty table for a key with no birth.
        Assert.Equal(0, files.createBirthCertificate(long.MaxValue).Rows.Count);
        Assert.Equal(0, files.createCertCopyOfEntInRegOfBirthMain(long.MaxValue).Rows.Count);
        Assert.Equal(0, files.createCertCopyOfEntInRegOfBirth(long.MaxValue).Rows.Count);
        // Only the birth is removed. The registry and district rows stay, and their unique codes
        // keep them out of later runs.
        new BusinessLogic.BirthBusinessLogic().birthPhysicalDelete(key);
    }

    [Fact]
    public void FileIsTaggedAndPhysicallyDeletedByItsIdAndABirthOfTheSameIdStays()
    {
        // 1,000,000,000 plus up to 999,999,999 keeps the id below 2,000,000,000, and removed is
        // the next id. Both ids are given explicitly.
        long tagged = 1000000000L + new Random().Next(1000000000), removed = tagged + 1; // beyond both key sequences
        foreach (long id in new[] { tagged, removed })
        {
            Assert.True(files.create(Params(("id", id), ("filenumber", "F-" + id))));
            // O_BirthRegistration_ID gives each birth the same id as its file, so the end of the
            // test can show that file deletes leave the birth alone.
            BirthRegistrationTests.SaveWithBRegParams(("O_BirthRegistration_ID", id), ("First_Name", "Esi"));
        }

        // The first tag returns true and hides the row from SelectFile. Tagging it again returns
        // false, as does tagging an unknown key.
        Assert.True(files.TaggedDelete(tagged));
        Assert.Equal(0, files.retrieve(Queries.SelectFile, tagged).Rows.Count);
        Assert.False(files.TaggedDelete(tagged));
        Assert.False(files.TaggedDelete(long.MaxValue));
        // A physical delete returns true, and the row is then gone from SelectFile.
        Assert.True(files.PhysicalDelete(removed));
        Assert.Equal(0, files.retrieve(Queries.SelectFile, removed).Rows.Count);

        foreach (long id in new[] { tagged, removed })
        {
            // Each birth sharing an id with a deleted file is still found exactly once. It is then
            // removed so the fixed ids do not linger.
            Assert.Equal(1, files.retrieve(Queries.SelectBirthRegistration, BirthRegistrationParams.ID, id).Rows.Count);
            new BusinessLogic.BirthBusinessLogic().birthPhysicalDelete(id);
        }
    }
}
