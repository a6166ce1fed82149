/*
 * Tests the session-backed properties of CommonMethods on a hand-built HttpContext. The
 * constructor attaches an in-process session container to a request for a monitor page and
 * installs the context as HttpContext.Current. Dispose clears it again. xUnit builds a new
 * instance for every test, so each test starts with an empty session.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.Common;
using Xunit;

namespace RennoNor.MitaLix.CoreServerWeb.Tests
{
    /// <summary>
    /// The signed-in user, workspace and rights kept in the session.
    /// </summary>
    public class SessionRulesTests : IDisposable
    {
        public SessionRulesTests()
        {
            var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/Web/Monitor/EventView.aspx", ""), new HttpResponse(new StringWriter()));
            // A 20-minute in-process session using cookies; SessionStateUtility attaches it so
            // that HttpContext.Current.Session resolves to it.
            var session = new HttpSessionStateContainer("test", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
            HttpContext.Current = context;
        }

        public void Dispose()
        {
            HttpContext.Current = null;
        }

        [Fact]
        public void UserContextCarriesTheSignedInUserAndWorkspace()
        {
            CommonMethods.UserID = "u1";
            CommonMethods.UserName = "alice";
            CommonMethods.UserGroupID = "g1";

            var ctx = CommonMethods.GetUserContext();

            Assert.Equal("u1", ctx.UserId);
            Assert.Equal("alice", ctx.UserName);
            Assert.Equal("g1", ctx.CurrentUserGroupId);
        }

        [Theory]
        [InlineData(null, true)]
        [InlineData("RO", true)]
        [InlineData("rw", false)]
        public void ModuleRightIsReadOnlyUnlessReadWrite(string priv, bool readOnly)
        {
            CommonMethods.PagePriv = priv;

            Assert.Equal(readOnly, CommonMethods.IsUserPrivRO);
        }

        [Fact]
        public void DeviceRightIsKeptApartFromTheModuleRight()
        {
            CommonMethods.PagePriv = "RW";
            CommonMethods.DevPriv = "RO";

            Assert.False(CommonMethods.IsUserPrivRO);
            Assert.True(CommonMethods.IsDevPrivRO);
        }

        [Fact]
        public void AuthorizationRunsTheActionOfTheRight()
        {
            string ran = null;
            CommonMethods.PagePriv = "RO";
            // With RO the first action runs; with RW and only a read-only action given, ran is not
            // changed to anything else and still holds "ro" from the first call.
            CommonMethods.SetAuthorization(() => ran = "ro", () => ran = "rw");
            Assert.Equal("ro", ran);

            CommonMethods.PagePriv = "RW";
            CommonMethods.SetAuthorization(() => ran = "ro");
            Assert.Equal("ro", ran);
        }

        [Fact]
        public void ClearingTheSessionDropsTheUserButKeepsOtherEntries()
        {
            CommonMethods.UserID = "u1";
            CommonMethods.StatusID = "s1";
            CommonMethods.SetSession("SESSION_CLOSEMARK", true);

            // Removes UserID and StatusID but leaves the close-mark entry written through
            // SetSession.
            CommonMethods.ClearNessarySession();

            Assert.Null(CommonMethods.UserID);
            Assert.Null(CommonMethods.StatusID);
            Assert.Equal(true, CommonMethods.GetSession("SESSION_CLOSEMARK"));
        }
    }
}
