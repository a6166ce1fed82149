/*
 * Exercises the CoreServerData access classes against the shared test store: devices and paged
 * search, ports, links between devices, stored files, the admin account and key-value settings.
 * Each test makes fresh ids with Store.NewId, so records that other tests leave in the store do
 * not disturb its queries.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

namespace RennoNor.MitaLix.CoreServerData.Tests
{
    /// <summary>
    /// Devices, ports, topology, reports and files, users and settings.
    /// </summary>
    public class InventoryTests
    {
        public InventoryTests()
        {
            // Prepares the shared store before any access call.
            Store.Use();
        }

        [Fact]
        public void SavedDeviceIsFoundByIdByProbeIpAndByManagedState()
        {
            // A fresh PBSN keeps this test's device apart in the lookup by probe and IP.
            string pbsn = Store.NewId();
            var dev = new PermDevice { DeviceName = "core-sw", IP = "127.0.0.1", PBSN = pbsn };
            PermDeviceAccess.SaveDevice(dev);

            Assert.Equal("core-sw", PermDeviceAccess.GetDeviceById(dev._id).DeviceName);
            Assert.Equal(dev._id, PermDeviceAccess.GetDeviceByIP(pbsn, "127.0.0.1")._id);
            // A new device counts as unmanaged until Managed is set and the update is saved.
            Assert.Contains(dev._id, PermDeviceAccess.GetUnmanagedDeviceIds());

            dev.Managed = true;
            PermDeviceAccess.UpdateDevice(dev);
            Assert.Contains(dev._id, PermDeviceAccess.GetManagedDeviceIds());
            Assert.DoesNotContain(dev._id, PermDeviceAccess.GetUnmanagedDeviceIds());
        }

        [Fact]
        public void PagedDeviceSearchSortsAndReadsLatePagesFromTheEnd()
        {
            string pbsn = Store.NewId();
            foreach (string name in new[] { "N2", "N5", "N1", "N4", "N3" })
            {
                PermDeviceAccess.SaveDevice(new PermDevice { DeviceName = name, IP = "127.0.0.1", PBSN = pbsn });
            }
            // Sorting by DeviceName, descending, within this test's PBSN gives N5, N4, N3, N2, N1.
            var search = new MongoSearch { QueryConditions = Query.EQ("PBSN", pbsn), SortField = "DeviceName", Asending = false };

            var page = new MongoPage(2, 2);
            // Page 2 of size 2 holds items 3 and 4 of that order, N3 and N2; the search also fills
            // in the page's total count of 5.
            Assert.Equal(new[] { "N3", "N2" }, PermDeviceAccess.Search(search, ref page).Select(d => d.DeviceName));
            Assert.Equal(5, page.GetTotalCount());

            // Past the last page the index falls back to the last one, read backwards.
            page = new MongoPage(9, 2);
            // Five items at size 2 give a last page of 3, holding only N1; both a slightly too
            // large index and a very large one land on it.
            Assert.Equal(new[] { "N1" }, PermDeviceAccess.Search(search, ref page).Select(d => d.DeviceName));
            page = new MongoPage(10000000, 2);
            Assert.Equal(new[] { "N1" }, PermDeviceAccess.Search(search, ref page).Select(d => d.DeviceName));
        }

        [Fact]
        public void PortsAreLookedUpByDeviceAndIndex()
        {
            string devId = Store.NewId();
            PortInfoAccess.SaveInfo(new PortInfo { DeviceID = devId, ifIndex = 3, ifName = "eth3", ifSpeed = 1000000000, ifOperStatus = 1 });

            Assert.Equal("eth3", PortInfoAccess.GetPortName(devId, 3));
            Assert.Equal(1000000000, PortInfoAccess.GetPortSpeed(devId, 3));
            Assert.Equal(1, PortInfoAccess.GetPortStatus(devId, 3));
            // An index with no stored port returns null.
            Assert.Null(PortInfoAccess.GetPortName(devId, 4));
        }

        [Fact]
        public void LinkBetweenTwoDevicesIsKeptOnceWhicheverSideReportsIt()
        {
            string a = Store.NewId(), b = Store.NewId();
            NetLinkInfoAccess.SaveOrUpdateNetLinkInfo(new NetLinkInfo { Source = a, Object = b, SourcePort = 1, ObjectPort = 2 });
            // The second report names the same pair from the other side. It is expected to update
            // the single stored link, which is why its SourcePort 7 is read back.
            NetLinkInfoAccess.SaveOrUpdateNetLinkInfo(new NetLinkInfo { Source = b, Object = a, SourcePort = 7, ObjectPort = 1 });

            List<NetLinkInfo> links = NetLinkInfoAccess.GetLinkInfoByOneDev(a);
            Assert.Single(links);
            Assert.Equal(7, NetLinkInfoAccess.GetLinkInfoByDevId(a, b).SourcePort);

            // Deleting by the link's id removes it from lookups made from either device and port.
            NetLinkInfoAccess.DeleteNetLinkInfoByLinkId(links[0]._id);
            Assert.Null(NetLinkInfoAccess.GetLinkInfoByDevPort(b, 7));
        }

        [Fact]
        public void FileIsStoredAppendedReadAndDeleted()
        {
            string name = Store.NewId() + ".cfg";
            // SaveFile reports success as true; AppendFile adds bytes to the end of the same
            // stored file.
            Assert.True(Helper.SaveFile(name, new MemoryStream(Encoding.ASCII.GetBytes("hostname sw1;"))));
            Helper.AppendFile(name, Encoding.ASCII.GetBytes("vlan 10"));
            FileManageAccess.Save(new FileManage { FileId = name, FileName = "startup.cfg", Kind = FileKind.CFG });

            Assert.Equal("hostname sw1;vlan 10", Encoding.ASCII.GetString(Helper.GetFileByName(name)));
            Assert.Contains(FileManageAccess.GetAllFiles(), f => f.FileId == name);

            Helper.DeleteFileByName(name);
            // Once the file is deleted, reading it returns null.
            Assert.Null(Helper.GetFileByName(name));
        }

        [Fact]
        public void AdminAccountIsCreatedInTheAdminGroup()
        {
            // The test only checks that some admin group id exists afterwards, whether or not
            // another test created it earlier.
            Helper.CreateAdmin();

            Assert.False(string.IsNullOrEmpty(UserGroupAccess.GetAdminGroupId()));
        }

        [Fact]
        public void SettingIsReplacedUnderItsKeyAndRebindsWithTheDatabase()
        {
            string key = Store.NewId();
            DataPairAccess.SaveOrUpdate(new DataPair { Key = key, Value = "1" });
            // Saving under an existing key replaces the value, leaving 2.
            DataPairAccess.SaveOrUpdate(new DataPair { Key = key, Value = "2" });
            Assert.Equal("2", DataPairAccess.GetValueOfKey(key));

            var current = DataBaseConfig.DataBase;
            // After switching DataBaseConfig to another database, the access class reads there and
            // the key is absent. The original database is restored in finally so later tests keep
            // using the shared store.
            DataBaseConfig.SetDataBase(current.GetSisterDatabase("Other"));
            try
            {
                Assert.Null(DataPairAccess.GetValueOfKey(key));
            }
            finally
            {
                DataBaseConfig.SetDataBase(current);
            }
            Assert.Equal("2", DataPairAccess.GetValueOfKey(key));
        }
    }
}
