/*
 * Runs create, retrieve, update, tagged delete and physical delete for registries, districts, user
 * groups, app details, group rights and users against the live database. Some keys come from NewId
 * and are passed in. Others are generated by the store and read back by a name that carries a
 * Guid, so each lookup sees only this run's rows. Tagged rows drop out of ordinary retrieves. As
 * the user and registry tests show, they are still readable with all their columns when Deleted is
 * passed as true.
 */
using System;
using System.Data;
using System.Linq;
using AppDetails;
using Connector;
using DataEnumerations;
using District;
using Group_UserRights;
using Registry;
using UserGroup;
using UserObject;
using Xunit;
using static DataEnumerations.DataQueries;

// Reference data jobs through their own classes (needs stubs/start.sh up).
public class ReferenceDataTests
{
    // A key no other test or run uses (callers give the keys of registries and app details).
    static long NewId() => 1000000000000L + (BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0) & 0xFFFFFFFFFFL);

    /// <summary>
    /// Calls addSingleParameter once per pair, in the order given. Names are plain strings, so the
    /// store's column names must be spelled exactly.
    /// </summary>
    static BDParameters Params(params (string name, object value)[] pairs)
    {
        BDParameters list = new BDParameters();
        foreach (var (name, value) in pairs) list.addSingleParameter(name, value);
        return list;
    }

    [Fact]
    public void RegistryIsCreatedRetrievedUpdatedTaggedAndDeleted()
    {
        RegistryData registries = new RegistryData();
        long a = NewId(), b = NewId();
        // Only a gets a timestamp. It reads back as the text "2025-03-01 09:30:00".
        registries.create(Params(("Registry_ID", a), ("User_ID", 5), ("Registry_DateTime", new DateTime(2025, 3, 1, 9, 30, 0))));
        registries.create(Params(("Registry_ID", b), ("User_ID", 6)));

        DataTable found = registries.retrieve(Queries.SelectRegistry, RegistryParams.Registry_ID, a);
        // User_ID was passed as the int 5 but comes back as the string "5".
        Assert.Equal("5", found.Rows.Cast<DataRow>().Single()["User_ID"]);
        Assert.Equal("2025-03-01 09:30:00", found.Rows[0]["Registry_DateTime"]);

        registries.update(Params(("Registry_ID", a), ("User_ID", 7)));
        Assert.Equal("7", registries.retrieve(Queries.SelectRegistry, RegistryParams.Registry_ID, a).Rows[0]["User_ID"]);

        // Tagging hides the row from SelectRegistry. A second tag of the same key returns false.
        Assert.True(registries.TaggedDelete(a));
        Assert.Empty(registries.retrieve(Queries.SelectRegistry, RegistryParams.Registry_ID, a).Rows);
        Assert.False(registries.TaggedDelete(a));

        // The result of PhysicalDelete is not asserted. The empty retrieve that follows checks it
        // instead.
        registries.PhysicalDelete(b);
        Assert.Empty(registries.retrieve(Queries.SelectRegistry, RegistryParams.Registry_ID, b).Rows);
    }

    [Fact]
    public void DistrictIsCreatedRetrievedUpdatedTaggedAndDeleted()
    {
        DistrictData districts = new DistrictData();
        string name = "District " + Guid.NewGuid();
        // District ids are generated by the store, so the row is found again by its unique name.
        districts.create(Params(("District_Name", name), ("Remark", "first")));
        districts.create(Params(("District_Name", name + " other")));

        DataRow row = districts.retrieve(Queries.SelectDistrict, DistrictParams.District_Name, name).Rows.Cast<DataRow>().Single();
        // District_ID comes back as a string, and update, delete and the later lookups pass it as
        // one.
        string id = (string)row["District_ID"];
        Assert.Equal("first", row["Remark"]);

        districts.update(Params(("District_ID", id), ("Remark", "second")));
        Assert.Equal("second", districts.retrieve(Queries.SelectDistrict, DistrictParams.District_ID, id).Rows[0]["Remark"]);

        Assert.True(districts.TaggedDelete(id));
        Assert.Empty(districts.retrieve(Queries.SelectDistrict, DistrictParams.District_ID, id).Rows);

        // The second district is also found by name, then deleted physically.
        string other = (string)districts.retrieve(Queries.SelectDistrict, DistrictParams.District_Name, name + " other").Rows[0]["District_ID"];
        districts.PhysicalDelete(other);
        Assert.Empty(districts.retrieve(Queries.SelectDistrict, DistrictParams.District_ID, other).Rows);
    }

    [Fact]
    public void UserGroupIsCreatedWithItsKeyMatchedByPatternUpdatedTaggedAndDeleted()
    {
        UserGroupData groups = new UserGroupData();
        string prefix = "Group " + Guid.NewGuid();
        BDParameters first = new BDParameters();
        first.AddParameter(UserGroupParams.NameOfGroup, prefix + " A");
        // create returns the generated key, and a later create returns a larger one, as the assert
        // checks.
        int a = groups.create(first);
        int b = groups.create(Params(("NameOfGroup", prefix + " B")));
        Assert.True(a > 0 && b > a);

        Assert.Equal(prefix + " A", groups.retrieve(Queries.SelectUserGroup, UserGroupParams.UserGroup_ID, a).Rows[0]["NameOfGroup"]);

        groups.update(Params(("UserGroup_ID", a), ("NameOfGroup", prefix + " A2")));
        // With UseWildCards true, "%" in NameOfGroup matches any suffix, giving both groups in A2,
        // B order. The next assert sends the same text without the flag; it is matched literally
        // and finds nothing.
        BDParameters pattern = new BDParameters();
        pattern.AddParameter(UserGroupParams.NameOfGroup, prefix + " %");
        pattern.AddParameter(UserGroupParams.UseWildCards, true);
        Assert.Equal(new[] { prefix + " A2", prefix + " B" },
            groups.retrieve(Queries.SelectUserGroup, pattern).Rows.Cast<DataRow>().Select(r => (string)r["NameOfGroup"]));
        Assert.Empty(groups.retrieve(Queries.SelectUserGroup, UserGroupParams.NameOfGroup, prefix + " %").Rows);

        // After tagging one group and physically deleting the other, even the wildcard lookup
        // returns no row.
        Assert.True(groups.TaggedDelete(a));
        groups.PhysicalDelete(b);
        Assert.Empty(groups.retrieve(Queries.SelectUserGroup, pattern).Rows);
    }

    [Fact]
    public void AppDetailsAreCreatedRetrievedUpdatedTaggedAndDeleted()
    {
        AppDetailsData details = new AppDetailsData();
        long a = NewId(), b = NewId();
        details.create(Params(("parID", a), ("parKey", "Theme"), ("parGroup", "UI"), ("parValue", "Dark"), ("parVersion", "1")));
        details.create(Params(("parID", b), ("parKey", "Printer")));

        // App details are looked up with CoronerParams.parID, and a new row has parDelete "False".
        DataRow row = details.retrieve(Queries.SelectAppDetails, CoronerParams.parID, a).Rows.Cast<DataRow>().Single();
        Assert.Equal("Dark", row["parValue"]);
        Assert.Equal("False", row["parDelete"]);

        details.update(Params(("parID", a), ("parValue", "Light")));
        Assert.Equal("Light", details.retrieve(Queries.SelectAppDetails, CoronerParams.parID, a).Rows[0]["parValue"]);

        Assert.True(details.TaggedDelete(a));
        Assert.Empty(details.retrieve(Queries.SelectAppDetails, CoronerParams.parID, a).Rows);

        details.PhysicalDelete(b);
        Assert.Empty(details.retrieve(Queries.SelectAppDetails, CoronerParams.parID, b).Rows);
    }

    [Fact]
    public void GroupRightsAreStoredOnceAndDeletedByRowOrByGroup()
    {
        Group_UserRightsData rights = new Group_UserRightsData();
        long group = NewId();
        rights.create(Params(("Group_ID", group), ("UserRights_ID", 1)));
        rights.create(Params(("Group_ID", group), ("UserRights_ID", 2)));
        // update with the pair already stored adds no third row: the retrieve below still shows
        // only rights 1 and 2.
        rights.update(Params(("Group_ID", group), ("UserRights_ID", 2)));

        DataTable rows = rights.retrieve(Queries.SelectGroup_UserRights, Group_UserRightsParams.Group_ID, group);
        Assert.Equal(new[] { "1", "2" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["UserRights_ID"]));
        // TaggedDelete on a rights row returns false.
        Assert.False(rights.TaggedDelete(rows.Rows[0]["Group_UserRights_ID"]));

        // Passing false deletes just the one row named by Group_UserRights_ID. The one-argument
        // call below removes every row of the group.
        rights.PhysicalDelete(rows.Rows[0]["Group_UserRights_ID"], false);
        Assert.Equal("2", rights.retrieve(Queries.SelectGroup_UserRights, Group_UserRightsParams.Group_ID, group).Rows.Cast<DataRow>().Single()["UserRights_ID"]);

        rights.PhysicalDelete(group);
        Assert.Empty(rights.retrieve(Queries.SelectGroup_UserRights, Group_UserRightsParams.Group_ID, group).Rows);
    }

    [Fact]
    public void UserIsCreatedRetrievedUpdatedTaggedWithItsRowKeptAndDeleted()
    {
        UserData users = new UserData();
        string name = "user-" + Guid.NewGuid();
        users.create(Params(("Username", name), ("password", "pw"), ("Mail", "a@example.org"), ("EntryTime", new DateTime(2025, 3, 1))));
        users.create(Params(("Username", name + "-other")));

        DataRow row = users.retrieve(Queries.SelectUser, UserParams.Username, name).Rows.Cast<DataRow>().Single();
        string id = (string)row["User_ID"];
        // A new user starts with Active "True".
        Assert.Equal("True", row["Active"]);

        users.update(Params(("User_ID", id), ("Mail", "b@example.org")));
        Assert.Equal("b@example.org", users.retrieve(Queries.SelectUser, UserParams.User_ID, id).Rows[0]["Mail"]);

        // Tagging hides the user from a plain lookup by User_ID.
        Assert.True(users.TaggedDelete(id));
        Assert.Empty(users.retrieve(Queries.SelectUser, UserParams.User_ID, id).Rows);
        BDParameters tagged = new BDParameters();
        tagged.AddParameter(UserParams.User_ID, id);
        tagged.AddParameter(UserParams.Deleted, true);
        // With Deleted true, the tagged row is still found, with its username, password and the
        // updated mail kept.
        DataRow kept = users.retrieve(Queries.SelectUser, tagged).Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { name, "pw", "b@example.org" }, new[] { kept["Username"], kept["password"], kept["Mail"] });

        string other = (string)users.retrieve(Queries.SelectUser, UserParams.Username, name + "-other").Rows[0]["User_ID"];
        // The second user, found by its unique name, is removed physically.
        users.PhysicalDelete(other);
        Assert.Empty(users.retrieve(Queries.SelectUser, UserParams.User_ID, other).Rows);
    }

    [Fact]
    public void TaggedDeleteOfAKeyThatDoesNotExistReturnsFalse()
    {
        // A fresh NewId matches no row in any of these tables, so each TaggedDelete returns false.
        long missing = NewId();
        Assert.False(new RegistryData().TaggedDelete(missing));
        Assert.False(new DistrictData().TaggedDelete(missing));
        Assert.False(new UserGroupData().TaggedDelete(missing));
        Assert.False(new AppDetailsData().TaggedDelete(missing));
        Assert.False(new UserData().TaggedDelete(missing));
    }

    [Fact]
    public void CertificateLookupsFindTheRegistryAndItsDistrictAlsoAfterTagging()
    {
        // RegistryData.create cannot carry Registry_Name/District_Code: store them the way its
        // save procedure takes them, as FileDetailsData's certificates then read them.
        string code = "D-" + Guid.NewGuid(), districtName = "District " + Guid.NewGuid();
        // The registry key is given by the test, because the save below passes Registry_ID itself.
        long registry = NewId();
        DataTable table = new DataTable();
        foreach (string column in new[] { "Registry_ID", "Registry_Name", "District_Code" }) table.Columns.Add(column, typeof(object));
        table.Rows.Add(registry, "Accra Central", code);
        new DataConnector().Save(table, TableName.Registry);
        DataTable district = new DataTable();
        foreach (string column in new[] { "District_Name", "District_code" }) district.Columns.Add(column, typeof(object));
        district.Rows.Add(districtName, code);
        new DataConnector().Save(district, TableName.District);

        // The key is passed as a string here, and the lookup still finds the row.
        DataRow registryRow = new RegistryData().retrieve(Queries.SelectRegistry, RegistryParams.Registry_ID, registry.ToString()).Rows[0];
        Assert.Equal("Accra Central", registryRow[RegistryParams.Registry_Name.ToString()]);
        DistrictData districts = new DistrictData();
        // The district is found by the District_Code read from the registry row, which is the link
        // the certificates follow.
        DataRow districtRow = districts.retrieve(Queries.SelectDistrict, DistrictParams.District_code, registryRow[RegistryParams.District_Code.ToString()]).Rows[0];
        Assert.Equal(districtName, districtRow[DistrictParams.District_Name.ToString()]);

        // a tagged delete sends the whole row back: name and code survive it
        Assert.True(new RegistryData().TaggedDelete(registry));
        BDParameters tagged = new BDParameters();
        tagged.AddParameter(RegistryParams.Registry_ID, registry);
        tagged.AddParameter(RegistryParams.Deleted, true);
        // Passing Deleted true brings back the tagged registry row, with its name and district
        // code still present.
        DataRow kept = new RegistryData().retrieve(Queries.SelectRegistry, tagged).Rows[0];
        Assert.Equal(new object[] { "Accra Central", code }, new[] { kept["Registry_Name"], kept["District_Code"] });
        // Only the district is removed. The registry row stays tagged, and its unique key keeps it
        // from other runs.
        districts.PhysicalDelete(districtRow["District_ID"]);
    }
}
