/*
 * Runs DataConnector's Save and Retrieve against the UserGroup, District and BirthRegistration
 * procedures. Save is called with and without a ref key. The key it returns is used to read the
 * row back through a BDParameters filter, and -1 means Save left the key untouched. The last test
 * checks that a save the procedure rejects leaves the key alone, writes no row and appends to the
 * error log.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Connector;
using DataEnumerations;
using Xunit;

// Connector.DataConnector against its save and select procedures (needs stubs/start.sh up).
public class DataConnectorTests
{
    static DataTable GroupTable(object name, object principal)
    {
        DataTable table = new DataTable();
        table.Columns.Add("NameOfGroup", typeof(object));
        table.Columns.Add("Principal", typeof(object));
        // O_UserGroup_ID is left DBNull so the procedure can supply the new key.
        table.Columns.Add("O_UserGroup_ID", typeof(object));
        table.Rows.Add(name, principal, DBNull.Value);
        return table;
    }

    [Fact]
    public void SaveReturnsTheNewKeyAndRetrieveGivesNullsAsEmptyStrings()
    {
        DataConnector connector = new DataConnector();
        string name = "Group " + Guid.NewGuid();
        // -1 shows whether the save changed the key.
        int key = -1;
        connector.Save(GroupTable(name, DBNull.Value), TableName.UserGroup, ref key);
        Assert.True(key > 0);

        BDParameters byKey = new BDParameters();
        byKey.AddParameter(DataQueries.UserGroupParams.UserGroup_ID, key);
        DataRow row = connector.Retrieve("SelectUserGroup", byKey).Rows.Cast<DataRow>().Single();
        Assert.Equal(name, row["NameOfGroup"]);
        // A NULL column reads back as an empty string and the bit column Deleted as the text
        // False.
        Assert.Equal("", row["Principal"]);
        Assert.Equal("", row["Remark"]);
        Assert.Equal("False", row["Deleted"]);
    }

    [Fact]
    public void EverySaveOverloadSavesEveryRowOfItsTable()
    {
        DataConnector connector = new DataConnector();
        string first = "Group " + Guid.NewGuid(), second = "Group " + Guid.NewGuid();
        DataTable groups = GroupTable(first, DBNull.Value);
        groups.Rows.Add(second, DBNull.Value, DBNull.Value);
        int key = -1;
        connector.Save(groups, TableName.UserGroup, ref key);
        BDParameters byKey = new BDParameters();
        byKey.AddParameter(DataQueries.UserGroupParams.UserGroup_ID, key);
        // With two rows saved, the key returned is the second row's.
        Assert.Equal(second, connector.Retrieve("SelectUserGroup", byKey).Rows[0]["NameOfGroup"]); // the last row's key
        BDParameters byName = new BDParameters();
        byName.AddParameter(DataQueries.UserGroupParams.NameOfGroup, first);
        Assert.Equal(1, connector.Retrieve("SelectUserGroup", byName).Rows.Count);

        string[] names = { "District " + Guid.NewGuid(), "District " + Guid.NewGuid() };
        DataTable districts = new DataTable();
        districts.Columns.Add("District_Name", typeof(object));
        foreach (string name in names) districts.Rows.Add(name);
        // The overload without a key also saves every row, as the lookup by each name confirms.
        connector.Save(districts, TableName.District);
        foreach (string name in names)
        {
            BDParameters district = new BDParameters();
            district.AddParameter(DataQueries.DistrictParams.District_Name, name);
            Assert.Equal(1, connector.Retrieve("SelectDistrict", district).Rows.Count);
        }

        string child = "Child " + Guid.NewGuid();
        DataTable birth = new DataTable();
        birth.Columns.Add("First_Name", typeof(object));
        birth.Rows.Add(child);
        connector.Save(birth, TableName.BirthRegistration);
        BDParameters byChild = new BDParameters();
        byChild.addSingleParameter("First_Name", child);
        Assert.Equal(1, connector.Retrieve("SelectBirthRegistration", byChild).Rows.Count);
    }

    [Fact]
    public void ASaveItsProcedureRejectsLeavesNoRowAndIsLogged()
    {
        const string log = "c:\\BDRError.txt"; // Mono: a file of that name in the current directory
        // The log's length before the save, 0 if the file is absent, so only text this save
        // appends is examined.
        long before = File.Exists(log) ? new FileInfo(log).Length : 0;
        string principal = Guid.NewGuid().ToString();
        int key = -1;

        new DataConnector().Save(GroupTable(DBNull.Value, principal), TableName.UserGroup, ref key); // NameOfGroup is NOT NULL

        // The rejected save leaves the key at -1.
        Assert.Equal(-1, key);
        DataTable all = new DataConnector().Retrieve("SelectUserGroup", new BDParameters());
        Assert.DoesNotContain(all.Rows.Cast<DataRow>(), r => (string)r["Principal"] == principal);
        // Reads only the bytes past the old length and decodes them as UTF-8.
        string added = Encoding.UTF8.GetString(File.ReadAllBytes(log).Skip((int)before).ToArray());
        Assert.Contains("Creating: ", added);
        Assert.Contains("SaveUserGroup", added);
    }
}
