/*
 * Checks the probe-result parsers. Each test wraps a profile fragment in a Device document with
 * Result, then either gets a parser from the sensor type read out of that XML or calls a static
 * Analyze directly. It then asserts on the typed objects that come back. The ping test also saves
 * its parsed sample and reads it back, so the constructor binds the store before any test runs.
 * Several parsers take Store.Oid as a second argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

namespace RennoNor.MitaLix.AbstractDevices.Tests
{
    /// <summary>
    /// Probe result documents turned into CoreServerData objects.
    /// </summary>
    public class ParserTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one.
        /// </summary>
        public ParserTests()
        {
            Store.Use();
        }

        /// <summary>
        /// ExecTime defaults to one fixed instant, so the port-traffic test can compare the parsed
        /// ExecTime with it. The M and d specifiers write month and day without padding.
        /// </summary>
        private static string Result(string profile, DateTime? time = null)
        {
            return string.Format("<Device><ExecTime>{0:yyyy-M-d HH:mm:ss}</ExecTime><Profile>{1}</Profile></Device>", time ?? new DateTime(2024, 1, 2, 3, 4, 5), profile);
        }

        [Fact]
        public void PingResultIsTypedByItsElementParsedAndStored()
        {
            // Five seconds in the past keeps the saved sample inside the one-hour window read
            // below.
            DateTime now = DateTime.Now.AddSeconds(-5);
            string xml = Result("<Sensor_Ping><ResponseTime>-3</ResponseTime></Sensor_Ping>", now);
            SensorType type = SensorFactory.GetSensorType(xml);
            Assert.Equal(SensorType.Sensor_Ping, type);

            // Analyze returns a dictionary, and a single-device result sits under the empty-string
            // key.
            var ping = Assert.IsType<PingSensor>(SensorFactory.CreateSensorManage(type).Analyze(xml)[""]);
            Assert.True(ping.IsEffective);
            // A raw response of -3 is read as -1, and the sample still counts as effective.
            Assert.Equal(-1, ping.ResponseTime);

            // A fresh device id means the one-hour query returns this sample alone, which
            // Assert.Single requires.
            ping.DevId = Store.NewId();
            SensorEntityAccess.SaveSensor(new List<CoreServerData.Sensor> { ping }, type);
            var stored = Assert.IsType<PingSensor>(Assert.Single(SensorEntityAccess.GetLatelySensorOfOneHourByDeviceId(type, ping.DevId)));
            Assert.Equal(-1, stored.ResponseTime);
        }

        [Fact]
        public void MemoryUtilizationIsCalculatedFromItsExpression()
        {
            // The expression divides the sibling values: 420 / 1000 = 0.42, which the parser
            // reports as the percentage 42.
            string xml = Result("<Sensor_MemoryFreeReal><MemoryFreeReal expression=\"[used]/[total]\" expressionType=\"Calculate\" />" +
                "<used Cause=\"Success\">420</used><total Cause=\"Success\">1000</total></Sensor_MemoryFreeReal>");

            var sensor = Assert.IsType<MemoryFreeRealSensor>(SensorFactory.CreateSensorManage(SensorFactory.GetSensorType(xml)).Analyze(xml)[""]);

            Assert.True(sensor.IsEffective);
            Assert.Equal(42, sensor.MemoryFreeReal);
        }

        [Fact]
        public void PortTrafficTakes64BitCountersFirstAndFillsGapsFrom32Bit()
        {
            // Interface 1 is in both tables. Interface 2 is only in ifXTable, with a NoSuchObject
            // cause. Interface 3 is only in ifTable.
            string xml = Result("<Sensor_PortTraffic><ifXTable>" +
                "<Item ifIndex=\"1\" ifHCInOctets=\"5000000000\" ifHCOutOctets=\"0\" />" +
                "<Item ifIndex=\"2\" Cause=\"NoSuchObject\" ifHCInOctets=\"9\" /></ifXTable>" +
                "<ifTable><Item ifIndex=\"1\" ifInOctets=\"7\" ifOutOctets=\"300\" ifInDiscards=\"4\" ifOutDiscards=\"2\" /><Item ifIndex=\"3\" ifInOctets=\"10\" /></ifTable></Sensor_PortTraffic>");

            var sensors = SensorFactory.CreateSensorManage(SensorFactory.GetSensorType(xml)).PortTrafficSensorAnalyze(xml);

            // Interface 2 is dropped: its only row carries a failure cause. Interfaces 1 and 3
            // remain, in that order.
            Assert.Equal(new[] { 1, 3 }, sensors.Select(s => s.ifIndex));
            // The 64-bit 5000000000 wins over the 32-bit 7 and is beyond 32-bit range, so it must
            // survive as a double.
            Assert.Equal(5000000000d, sensors[0].ifInOctets);
            // ifHCOutOctets is 0 and the 32-bit 300 takes its place, so a zero 64-bit counter is
            // filled like a missing one.
            Assert.Equal(300d, sensors[0].ifOutOctets);
            // The discard counters exist only in ifTable and come over as 4 and 2. Broadcast
            // counters found in neither table default to 0.
            Assert.Equal(new[] { 4d, 2d, 0d, 0d }, new[] { sensors[0].ifInDiscards, sensors[0].ifOutDiscards, sensors[0].ifHCInBroadcastPkts, sensors[0].ifHCOutBroadcastPkts });
            Assert.Equal(10d, sensors[1].ifInOctets);
            // Interface 3 comes from ifTable alone and still carries the document's ExecTime.
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), sensors[1].ExecTime);

            // A device that answers the 32-bit table alone still gets its ports.
            string only32 = Result("<Sensor_PortTraffic><ifTable><Item ifIndex=\"4\" ifInOctets=\"8\" /></ifTable></Sensor_PortTraffic>");
            // This parser is built directly rather than through SensorFactory.
            Assert.Equal(8d, Assert.Single(new PortTrafficSensorManage().PortTrafficSensorAnalyze(only32)).ifInOctets);
        }

        [Fact]
        public void WirelessErrorPacketsAreSummedOverEveryAccessPoint()
        {
            // Three items: the first has no MAC and the third has no RxErrors. Transmitted sums to
            // 3 + 5 + 2 = 10 and Received to 1 + 2 = 3.
            string xml = Result("<Sensor_WirelessErrorPackets><totalErrorPacketsEntry>" +
                "<Item TxErrors=\"3\" RxErrors=\"1\" /><Item TxErrors=\"5\" RxErrors=\"2\" wsManagedAPMacAddress=\"00:11:22:33:44:01\" />" +
                "<Item TxErrors=\"2\" wsManagedAPMacAddress=\"00:11:22:33:44:02\" /></totalErrorPacketsEntry></Sensor_WirelessErrorPackets>");

            // The totals are read under the key of the last item's MAC.
            var sensor = Assert.IsType<WirelessErrorPacketSensor>(SensorFactory.CreateSensorManage(SensorFactory.GetSensorType(xml)).Analyze(xml)["00:11:22:33:44:02"]);

            Assert.Equal(new[] { 10, 3 }, new[] { sensor.Transmitted, sensor.Received });
        }

        [Fact]
        public void ManagedApResultsKeepLargeCountersAndToleratePartialReplies()
        {
            // The dropped-bytes value of 5000000000 is beyond 32-bit range and must come back
            // intact as a long.
            var statistics = ManagedApStatisitcsInfoManage.Analyze(Result("<Sensor_ManagedApStatistics><wsManagedAPRadioStatisticsEntry>" +
                "<Item wsManagedAPMacAddress=\"aa:00:00:00:00:01\" wsManagedAPRadioInterface=\"1\" wsManagedAPRadioWLANBytesTransmitDropped=\"5000000000\" />" +
                "</wsManagedAPRadioStatisticsEntry></Sensor_ManagedApStatistics>"));
            // Results are keyed by section element name, and each value must be cast to its list
            // type.
            var radio = Assert.Single((List<ManagedAPRadioStatisticsInfoEntity>)statistics["wsManagedAPRadioStatisticsEntry"]);
            Assert.Equal(5000000000L, radio.ManagedAPRadioWLANBytesTransmitDropped);

            // Radios without the AP section, VAPs without the radio section: each section stands alone.
            var status = ManagedApStatusInfoManage.Analyze(Result("<Sensor_ManagedApStatus>" +
                "<wsManagedAPRadioStatusEntry><Item wsManagedAPMacAddress=\"aa:00:00:00:00:01\" wsManagedAPRadioInterface=\"1\" /></wsManagedAPRadioStatusEntry>" +
                "<wsAPProfileVAPEntry><Item wsAPProfileId=\"1\" wsAPRadioInterface=\"1\" wsVAPId=\"0\" /></wsAPProfileVAPEntry></Sensor_ManagedApStatus>"), Store.Oid);
            // The MAC is upper-cased on the way in.
            Assert.Equal("AA:00:00:00:00:01", Assert.Single((List<ManagedAPRadioStatusInfoEntity>)status["wsManagedAPRadioStatusEntry"]).ManagedAPMacAddress);
            // Without an AP status row tying the radio's MAC to profile 1, the profile VAP row
            // produces no SSID.
            Assert.Empty((List<WirelessSSIDInfoEntity>)status["WirelessSSIDInfoEntityList"]);
            status = ManagedApStatusInfoManage.Analyze(Result("<Sensor_ManagedApStatus>" +
                "<wsManagedAPStatusEntry><Item wsManagedAPMacAddress=\"aa:00:00:00:00:01\" wsManagedAPProfileId=\"1\" /></wsManagedAPStatusEntry>" +
                "<wsManagedAPVAPStatusEntry><Item wsManagedAPMacAddress=\"aa:00:00:00:00:01\" wsManagedVAPId=\"0\" /></wsManagedAPVAPStatusEntry></Sensor_ManagedApStatus>"), Store.Oid);
            // VAP status rows are kept even though no radio section is present.
            Assert.Single((List<ManagedAPVAPStatusInfoEntity>)status["wsManagedAPVAPStatusEntry"]);

            // A profile VAP item without its radio interface matches no radio.
            status = ManagedApStatusInfoManage.Analyze(Result("<Sensor_ManagedApStatus>" +
                "<wsManagedAPStatusEntry><Item wsManagedAPMacAddress=\"aa:00:00:00:00:01\" wsManagedAPProfileId=\"1\" /></wsManagedAPStatusEntry>" +
                "<wsManagedAPRadioStatusEntry><Item wsManagedAPMacAddress=\"aa:00:00:00:00:01\" wsManagedAPRadioInterface=\"1\" /></wsManagedAPRadioStatusEntry>" +
                "<wsAPProfileVAPEntry><Item wsAPProfileId=\"1\" wsVAPId=\"9\" /><Item wsAPProfileId=\"1\" wsAPRadioInterface=\"1\" wsVAPId=\"0\" /></wsAPProfileVAPEntry></Sensor_ManagedApStatus>"), Store.Oid);
            // Of the two profile VAP rows, only the one with wsAPRadioInterface 1 matches the
            // radio. So one SSID remains, with VapId "0".
            Assert.Equal("0", Assert.Single((List<WirelessSSIDInfoEntity>)status["WirelessSSIDInfoEntityList"]).VapId);
        }

        [Fact]
        public void TelnetStatusIsMappedThroughTheModelsStatusTable()
        {
            // Each value carries a Cause attribute. telnetStatus 1 with Success maps to true. The
            // port's Timeout cause makes it -1 instead of 23.
            string xml = Result("<TelnetProfile><telnetStatus Cause=\"Success\">1</telnetStatus><telnetTcpPort Cause=\"Timeout\">23</telnetTcpPort></TelnetProfile>");

            TelnetStatusEntity telnet = TelnetStatusManage.Analyze(xml, Store.Oid);

            Assert.True(telnet.TelnetStatus);
            Assert.Equal(-1, telnet.Port);
        }

        [Fact]
        public void WirelessSsidsAreReadThroughThePathMappingTemplate()
        {
            // There are three ssidEntry rows, the last with an empty name. The two named rows take
            // their MACs from primarySsidMac and mssid1MacAddress in that order.
            string xml = Result("<Sensor_WirelessInfo><primarySsidMac>00:11:22:33:44:aa</primarySsidMac><mssid1MacAddress>00:11:22:33:44:ab</mssid1MacAddress>" +
                "<ssidEntry><Item ifIndex=\"5\" ssidIndex=\"1\" ssid=\"Office\" ssidState=\"1\" ssidSecurity=\"4\" band=\"1\" />" +
                "<Item ifIndex=\"5\" ssidIndex=\"2\" ssid=\"Guest\" ssidState=\"2\" ssidSecurity=\"0\" band=\"2\" />" +
                "<Item ifIndex=\"6\" ssidIndex=\"3\" ssid=\"\" /></ssidEntry></Sensor_WirelessInfo>");

            List<WirelessInfoEntity> ssids = WirelessInfoManage.Analyze(xml, Store.Oid);

            // The row with an empty ssid is left out of the result.
            Assert.Equal(new[] { "Office", "Guest" }, ssids.Select(s => s.SSIDName));
            // ssidState 1 maps to true and 2 to false. ssidSecurity 4 maps to WPA2 and 0 to None.
            // band 1 maps to 2.4GHz and 2 to 5.0GHz.
            Assert.Equal(new bool?[] { true, false }, ssids.Select(s => s.SSIDState));
            Assert.Equal(new[] { "WPA2", "None" }, ssids.Select(s => s.SSIDAuthenticationMode));
            Assert.Equal(new[] { "2.4GHz", "5.0GHz" }, ssids.Select(s => s.RadioBand));
            Assert.Equal(new[] { "00:11:22:33:44:AA", "00:11:22:33:44:AB" }, ssids.Select(s => s.SSIDMac));
            // The same document under another object id yields null, not an empty list.
            Assert.Null(WirelessInfoManage.Analyze(xml, "1.3.6.1.4.1.32473.9"));
        }

        [Fact]
        public void PowerSuppliesGetMappedDescriptionAndStatus()
        {
            // Both rows share PowerUnitId 1, and only the first carries PowerDescrEnum.
            string xml = Result("<Sensor_Extension><PowerEntry>" +
                "<Item PowerUnitId=\"1\" PowerIndex=\"1\" PowerDescr=\"PSU\" PowerDescrEnum=\"1\" PowerStatus=\"2\" />" +
                "<Item PowerUnitId=\"1\" PowerIndex=\"2\" PowerDescr=\"RPS\" PowerStatus=\"7\" /></PowerEntry></Sensor_Extension>");

            List<PowerSensor> powers = SensorExtensionManage.PowerAnalyze(xml, Store.Oid);

            // PowerDescrEnum 1 turns "PSU" into "Internal", while the row without it keeps "RPS".
            // PowerStatus 2 maps to "Failed", and 7 stays as the text "7".
            Assert.Equal(new[] { "Internal", "RPS" }, powers.Select(p => p.PowerDescr));
            Assert.Equal(new[] { "Failed", "7" }, powers.Select(p => p.PowerStatus));
        }
    }
}
