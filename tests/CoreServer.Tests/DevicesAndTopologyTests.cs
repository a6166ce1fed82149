/*
 * Exercises the device-manager client against the shared core-server fixture. Devices are written
 * straight to the data layer, linked to the admin group, and then searched, updated and read back
 * through the client. Every query passes that same group id, so reads only see what the tests
 * saved under it. The Collection attribute puts these tests in the same xUnit collection as the
 * other core-server tests, so they run one after another rather than in parallel.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Xunit;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer.Tests
{
    [Collection("CoreServer")]
    public class DevicesAndTopologyTests
    {
        private readonly DeviceManagerClient client;
        private readonly string group = Data.UserGroupAccess.GetAdminGroupId();

        public DevicesAndTopologyTests(CoreServerFixture fixture)
        {
            client = fixture.DeviceManager();
        }

        /// <summary>
        /// A device of the admin group, saved as discovery would.
        /// </summary>
        private string Discovered(string name, bool readOnly = false)
        {
            var dev = new Data.PermDevice { DeviceName = name, IP = "127.0.0.1", Managed = true, Identified = true, IsRO = readOnly };
            Data.PermDeviceAccess.SaveDevice(dev);
            // The relation ties the device to the admin group that the queries below pass as their
            // group filter.
            Data.DevUsrGrpRelationAccess.Save(new Data.DevUsrGrpRelation { DevId = dev._id, UsrGrpId = group });
            return dev._id;
        }

        [Fact]
        public void DeviceIsSearchedUpdatedAndReadBack()
        {
            string id = Discovered("core-sw"), other = Discovered("edge-sw");
            // This is a fuzzy search for CORE on Name, sorted by Name. Of core-sw and edge-sw,
            // only core-sw is expected back, which also shows the match ignores case.
            var search = new SearchHelper { BlurSearchFileds = new List<string> { "Name" }, BlurSearchValue = "CORE", SortFiled = "Name", Ascending = true };
            int pages;
            // The trailing true also lets read-only devices through, as the next test shows by
            // flipping it.
            SelectedDevice found = client.GetDevicesByIds(out pages, 1, 10, new List<string> { id, other }, group, search, true).Single();
            Assert.Equal(id, found._id);

            PermDevice dev = client.GetDeviceById(id);
            dev.ProductName = "L3 Switch";
            client.UpdateCustomDevice(dev);
            client.UpdateAppendProp(new DevAppendProp { DeviceID = id, Memo = "rack 4" });
            Assert.Equal("L3 Switch", client.GetDeviceById(id).ProductName);
            // The memo is checked through the data layer, because UpdateAppendProp returns nothing
            // to compare.
            Assert.Equal("rack 4", Data.DevAppendPropAccess.GetAppendPropById(id).Memo);
        }

        [Fact]
        public void ReadOnlyDeviceIsLeftOutUnlessAsked()
        {
            string id = Discovered("ro-switch", true);
            int pages;
            // With the flag false the read-only device is dropped even though its id is asked for.
            // With true it comes back.
            Assert.Empty(client.GetDevicesByIds(out pages, 1, 10, new List<string> { id }, group, null, false));
            Assert.Single(client.GetDevicesByIds(out pages, 1, 10, new List<string> { id }, group, null, true));
        }

        [Fact]
        public void TopologyAndPanelCreatedAreReadBackForTheGroup()
        {
            string id = Discovered("topo-sw");
            var ctx = new UserContext { UserName = "admin", CurrentUserGroupId = group };
            client.CreateTopo(new TopoCanvas { Name = "Backbone", UsrGrpId = group, Dock = DockStyle.Tree }, new List<string> { id }, ctx);
            int pages;
            // The topology is picked by name with Single, because the shared fixture may already
            // hold other topologies of the admin group.
            TopoCanvasView view = client.GetToposOfUser(out pages, -1, -1, group, null).Single(t => t.Name == "Backbone");
            Assert.Equal("Backbone", client.GetTopoById(view._id).Name);

            client.CreatePanelCanvas(new PanelCanvas { Name = "Room 1", UsrGrpId = group }, ctx);
            PanelCanvasView panel = client.GetPanelCanvasOfUser(out pages, -1, -1, group, null).Single(p => p.Name == "Room 1");
            client.CreateRank("Rack A", 0, panel._id);
            // The device reaches the panel only through the rank. Reading the panel's device ids
            // therefore shows that the rank is linked to the panel.
            client.AddDeviceIntoRank(new List<string> { id }, client.GetRanksOfPanel(panel._id).Single()._id);
            Assert.Equal(new List<string> { id }, client.GetDeviceIdsByPanelCanvasId(panel._id));
        }
    }
}
