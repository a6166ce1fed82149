/*
 * Tests login, user groups and licence status through the fixture's base-service and
 * device-manager clients. Login returns the account id through an out parameter. The group test
 * then uses that id for the account right and the user context. The licence test expects no
 * licence agent to be reachable, and each licence call reports that state in its own way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.BaseService;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Xunit;

namespace CoreServer.Tests
{
    [Collection("CoreServer")]
    public class UsersAndCoreTests
    {
        private readonly DeviceManagerClient client;
        private readonly BaseServiceClient baseClient;

        public UsersAndCoreTests(CoreServerFixture fixture)
        {
            client = fixture.DeviceManager();
            baseClient = fixture.BaseService();
        }

        [Fact]
        public void AdminLogsInWithItsPasswordAndNotWithAnother()
        {
            string id;
            // Login returns 0 on success and sets id to the account id, which GetUserAccount
            // resolves back to admin.
            Assert.Equal(0, baseClient.Login(out id, "admin", "admin"));
            Assert.Equal("admin", client.GetUserAccount(id).AccountName);
            // A wrong password returns 1 and leaves id null.
            Assert.Equal(1, baseClient.Login(out id, "admin", "wrong"));
            Assert.Null(id);
        }

        [Fact]
        public void GroupCreatedWithARightIsReadBackWithIt()
        {
            string adminId;
            baseClient.Login(out adminId, "admin", "admin");
            // The unique name keeps this group apart from groups made by earlier runs, so the
            // Single lookup below can only find this one.
            string name = "ops-" + Guid.NewGuid().ToString("N");
            var right = new AccountRight { UserAccountId = adminId, DevOperPermit = "RO", ModuleOperPermit = "RW" };
            client.CreateUserGroup(new UserGroup { Name = name, Description = "operators" }, new List<string>(), new List<AccountRight> { right }, new UserContext { UserName = "admin", UserId = adminId });

            UserGroupView group = client.GetAllUserGroups().Single(g => g.Name == name);
            // One account right was given, for admin, so the group counts one account.
            Assert.Equal(1, group.AccountCount);
            AccountRightView view = client.GetAccountRightOfGroup(group._id).Single();
            Assert.Equal("admin", view.AccountName);
            Assert.Equal("RO", view.DevOpePriv);
            Assert.Equal("RW", client.GetRight(adminId, group._id).ModuleOperPermit);
            // The admin group comes first: the site takes the first group as the one to work in.
            Assert.Equal("admin", client.GetUserGroupsByAccountId(adminId).First().Name);
        }

        [Fact]
        public void WithoutALicenceAgentTheCoreIsNotLicensed()
        {
            Assert.Equal(CoreLicenseStatus.ConnectError, client.GetCoreLicenseStatus());
            // Even when the agent cannot be reached, the expiry reported for ConnectError lies in
            // the future.
            Assert.True(client.GetCoreLKExipreTime(CoreLicenseStatus.ConnectError) > DateTime.Now);
            Assert.Null(client.GetCoreLicense());
            Assert.False(client.GetCoreSysInfo().Active);
            // Online registration reports LicenseAgentError as a returned string instead of
            // throwing.
            Assert.Equal("LicenseAgentError", client.RegisterOnline(new List<string> { "SN-1" }, null));
            // The core server itself still reports the Common run status.
            Assert.Equal(CoreRunStatus.Common, baseClient.GetCoreServerStatus());
        }
    }
}
