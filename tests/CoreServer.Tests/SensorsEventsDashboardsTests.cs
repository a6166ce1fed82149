/*
 * Covers event profiles, the system log, dashboards and custom sensor tests through the
 * device-manager client. Each test writes what it needs and reads it back. Some data is written
 * directly with the data layer, so only the client's read side is under test. All tests use the
 * admin group id and a context for the admin user.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Xunit;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer.Tests
{
    [Collection("CoreServer")]
    public class SensorsEventsDashboardsTests
    {
        private readonly DeviceManagerClient client;
        private readonly string group = Data.UserGroupAccess.GetAdminGroupId();
        /// <summary>
        /// The context carries only the user name; the group id is passed separately to each call.
        /// </summary>
        private readonly UserContext ctx = new UserContext { UserName = "admin" };

        public SensorsEventsDashboardsTests(CoreServerFixture fixture)
        {
            client = fixture.DeviceManager();
        }

        [Fact]
        public void EventProfileCreatedIsReadBackByIdAndBySensorType()
        {
            var rule = new EventSetting { SensorField = "CPULoadPercent", SettingValue = "90", EventLevel = EventLevelType.Critical, EventLevelStatus = true, ValueType = EventValueType.Number };
            // One numeric, critical-level rule on CPULoadPercent, with setting value 90, is
            // attached to the profile.
            var info = new EventProfileInfo { Name = "cpu-high", SensorType = SensorType.Sensor_CPULoadPercent, MonitorCycle = 300, EventSettingInfo = new List<EventSettingBase> { rule } };
            string id;
            Assert.True(client.CreateEventProfileInfo(out id, info, group, ctx));

            EventProfileInfo read = client.GetEventProfileInfoById(id);
            Assert.Equal("cpu-high", read.Name);
            // Rules are held as the base type, so the rule is cast back to EventSetting to read
            // its value.
            Assert.Equal("90", ((EventSetting)read.EventSettingInfo.Single()).SettingValue);
            int pages;
            EventProfileView view = client.GetEventProfileBySensorType(out pages, 1, 10, SensorType.Sensor_CPULoadPercent, group, null).Single(v => v._id == id);
            // The view summarises the profile: Critical is true because the only rule is
            // critical-level, and RuleCount counts that one rule.
            Assert.True(view.Critical && view.RuleCount == 1);
        }

        [Fact]
        public void LoginWrittenToSystemLogIsFoundBySearchSystemLog()
        {
            // The entry goes straight into the log, so only the client's search path is tested.
            Data.SystemLogAccess.WriteLog("LogAction_Login", "tester", null, "tester-id", Data.LogSource.User);
            // Subject is matched exactly against tester, the second argument given to WriteLog.
            var search = new SearchHelper { ExactSearch = new List<SearchCondition> { new SearchCondition { PropertyName = "Subject", PropertyValue = "tester" } } };
            int pages;
            bool large;
            SystemLog log = client.SearchSystemLog(out pages, out large, 1, 20, ctx, search).Single();
            Assert.Equal("LogAction_Login", log.Action);
            // The action name must also show up in the list of known log actions.
            Assert.Contains("LogAction_Login", client.GetAllofLogAction());
        }

        [Fact]
        public void DashboardAndWidgetCreatedAreListed()
        {
            CustomDash dash = client.CreateDashBoard(new CustomDash { Name = "ops", UsrGrpId = group }, ctx);
            Assert.Contains(client.GetCustomDashList(group), d => d._id == dash._id && d.Name == "ops");
            Widget widget = client.CreateWidget(new Widget { DashId = dash._id, Name = "cpu", DataKind = WidgetDataType.CPU });
            Assert.Equal("cpu", client.GetWidgetList(dash._id).Single().Name);
            // The new widget's id must be in the dashboard's region list whose first entry is
            // left.
            Assert.Contains(widget._id, client.GetPositionOfDash2(RegionKind.CustomDash, dash._id).Single(p => p.Regions[0] == "left").Regions);
        }

        [Fact]
        public void CustomSensorTestIsRecordedWithoutAnswer()
        {
            var device = new Data.PermDevice { DeviceName = "sw1", IP = "127.0.0.1" };
            Data.PermDeviceAccess.SaveDevice(device);
            // The profile gets a hand-set id and no event settings.
            var profile = new EventProfileInfo { _id = "p-test", SensorType = SensorType.Sensor_SNMP, EventSettingInfo = new List<EventSettingBase>() };
            List<string> tasks = client.TestCustomSensor(profile, new List<string> { device._id }, group, ctx);
            bool done;
            // Nothing answers the test. The result is therefore expected to be done, with Timeout
            // rather than pending.
            CustomSensorView result = client.GetCustomSensorTestResult(out done, tasks).Single();
            Assert.True(done);
            Assert.Equal("Timeout", result.Result);
        }
    }
}
