/*
 * Registers the server on TCP port 18090 and gets an IUserGroup proxy from Activator.GetObject at
 * the UserGroupData URI. It then checks that a group created through the proxy is read back by the
 * key that create returned. The Guid in the name keeps the group unique per run.
 */
using System;
using System.Data;
using DataEnumerations;
using Xunit;

public class RemotingServerTests
{
    [Fact]
    public void UserGroupIsCreatedAndReadBackThroughARemotingProxy()
    {
        const int port = 18090;
        BirthDeathRegistration.Server.Program.Register(port);
        CommonInterfaces.IUserGroup groups = (CommonInterfaces.IUserGroup)Activator.GetObject(
            typeof(CommonInterfaces.IUserGroup), "tcp://localhost:" + port + "/UserGroupData");

        string name = "Remote " + Guid.NewGuid();
        BDParameters group = new BDParameters();
        group.AddParameter(DataQueries.UserGroupParams.NameOfGroup, name);
        int key = groups.create(group);

        DataTable found = groups.retrieve(DataQueries.Queries.SelectUserGroup, DataQueries.UserGroupParams.UserGroup_ID, key);
        Assert.Equal(name, found.Rows[0][DataQueries.UserGroupParams.NameOfGroup.ToString()]);
    }
}
