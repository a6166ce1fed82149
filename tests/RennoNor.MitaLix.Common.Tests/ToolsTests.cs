/*
 * Pins down, by example, how the lenient helpers in CommonUtils and XmlUtils behave, and how
 * ProfileXmlDocument builds profile XML. The conversions return a default value instead of
 * throwing on bad, null or DBNull input. IPConvertNum throws FormatException on text that is not
 * an address. XML parsing returns null for malformed or null text.
 */
using System;
using System.Collections;
using System.Data;
using RennoNor.MitaLix.Common.Tools;
using Xunit;

namespace RennoNor.MitaLix.Common.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void LenientConversionsFallBackOnBadInput()
        {
            // Surrounding spaces are accepted, but any other stray character gives 0, as does
            // DBNull; the double 7.4 gives 7.
            Assert.Equal(42, CommonUtils.ObjectToInt32(" 42 "));
            Assert.Equal(0, CommonUtils.ObjectToInt32("4x2"));
            Assert.Equal(0, CommonUtils.ObjectToInt32(DBNull.Value));
            Assert.Equal(7, CommonUtils.ObjectToInt32(7.4));
            Assert.Equal(0L, CommonUtils.ObjectToInt64(null));
            Assert.Equal(2.5, CommonUtils.ObjectToDouble("2.5"));
            Assert.True(CommonUtils.ObjectToBool("True"));
            Assert.False(CommonUtils.ObjectToBool(null));
            // Unparseable text falls back to DateTime.MinValue, and a null string becomes empty.
            Assert.Equal(DateTime.MinValue, CommonUtils.ObjectToDateTime("not a date"));
            Assert.Equal(string.Empty, CommonUtils.ObjectToString(null));
        }

        [Fact]
        public void StatusWordsMeanOnOnlyForEnablingWords()
        {
            // Enable and up count as on; Disable and null count as off.
            Assert.True(CommonUtils.GetStatus("Enable"));
            Assert.True(CommonUtils.GetStatus("up"));
            Assert.False(CommonUtils.GetStatus("Disable"));
            Assert.False(CommonUtils.GetStatus(null));
        }

        [Fact]
        public void AddressesBecomeNumbersInBothByteOrders()
        {
            // In the plain order the first octet is the most significant, so a first octet of 10
            // outranks 9 whatever follows it.
            Assert.True(CommonUtils.IPConvertNum("10.0.0.2", false) > CommonUtils.IPConvertNum("9.255.255.255", false));
            // The backwards form makes the last octet the most significant byte, so the octets
            // 127, 0, 0, 1 become 0x0100007F.
            Assert.Equal(0x0100007FL, CommonUtils.IPAddressToLongBackwards("127.0.0.1"));
            Assert.Throws<FormatException>(() => CommonUtils.IPConvertNum("not an ip", false));
        }

        [Fact]
        public void PortListBitsCountFromTheHighBitOfTheFirstOctet()
        {
            // Bits are numbered from the high bit of each octet. C0 is 11000000, giving ports 1
            // and 2; 01 in the second octet sets its lowest bit, which is port 8 + 8 = 16.
            Assert.Equal(new[] { 1, 2, 16 }, CommonUtils.GetPortListFromString("C0:01"));
            Assert.Empty(CommonUtils.GetPortListFromString(null));
        }

        [Fact]
        public void DeviceTimesReadTicksAndElapsedText()
        {
            // 9000000 read as hundredths of a second is 90000 seconds, or 25 hours, shown as 1
            // days, 01:00:00.
            Assert.Equal("1 days, 01:00:00", CommonUtils.ConvertDeviceTimeFormat("9000000"));
            Assert.Equal(TimeSpan.FromHours(1), CommonUtils.ConvertToTimeSpan("1:00:00"));
            // Four colon-separated parts read as days:hours:minutes:seconds; three read as
            // hours:minutes:seconds.
            Assert.Equal(new TimeSpan(2, 3, 4, 5), CommonUtils.ConvertToTimeSpan("2:03:04:05"));
            // Text that is not a number comes back unchanged.
            Assert.Equal("n/a", CommonUtils.ConvertDeviceTimeFormat("n/a"));
            // Hex A is decimal 10, and decimal 16 is hex 10.
            Assert.Equal("10", CommonUtils.HexToTen("A"));
            Assert.Equal("10", CommonUtils.TenToHex("16"));
        }

        [Fact]
        public void CreatedIdsAreDistinctHexOfTwentyFourDigits()
        {
            string a = CommonUtils.CreateID(), b = CommonUtils.CreateID();
            // Ids are 24 lowercase hex digits, and two calls in a row give different ids.
            Assert.Matches("^[0-9a-f]{24}$", a);
            Assert.NotEqual(a, b);
            // Seconds are counted from the Unix epoch, so the epoch itself gives 0.
            Assert.Equal(0, CommonUtils.GetDateTimeTotalSecond(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
        }

        [Fact]
        public void XmlSectionsAreFoundAndJudgedByTheirCause()
        {
            const string xml = "<Device><Profile><A Cause=\"Success\">1</A><B Cause=\"Timeout\" /></Profile></Device>";
            // IsEffective is true only for an element whose Cause is Success. It is false for any
            // other Cause and for null, which GetXElementByPath returns when the path matches
            // nothing.
            Assert.True(XmlUtils.IsEffective(XmlUtils.GetXElementByPath(xml, "./Profile/A")));
            Assert.False(XmlUtils.IsEffective(XmlUtils.GetXElementByPath(xml, "./Profile/B")));
            Assert.Null(XmlUtils.GetXElementByPath(xml, "./Profile/C"));
            Assert.False(XmlUtils.IsEffective(null));
            Assert.Equal("1", XmlUtils.StringToXmlDocument(xml).SelectSingleNode("Device/Profile/A").InnerText);
            // Unclosed or null XML yields null rather than an exception.
            Assert.Null(XmlUtils.StringToXmlDocument("<Device>"));
            Assert.Null(XmlUtils.StringToXmlDocument(null));
        }

        [Fact]
        public void ProfileXmlHoldsModulesAddedByPath()
        {
            var table = new DataTable("Ports");
            table.Columns.Add("port");
            table.Columns.Add("state");
            table.Rows.Add("1", DBNull.Value);
            var profile = new ProfileXmlDocument();
            // Hashtable entries become child elements of the path. A DataTable becomes Item
            // elements with one attribute per column, and a string becomes the element's text.
            profile.AddProfileContent("Device/Profile/PortMgmt", new Hashtable { { "Ports", table }, { "Mode", "auto" } });
            // A string holding XML is added as elements, so Save becomes a child of SaveProfile.
            profile.AddProfileContent("Device/Profile/SaveProfile", "<Save a=\"1\" />");

            Assert.True(profile.HasNodes("Device/Profile/PortMgmt"));
            Assert.Equal("auto", profile.ProfileXml.SelectSingleNode("Device/Profile/PortMgmt/Mode").InnerText);
            var item = (System.Xml.XmlElement)profile.ProfileXml.SelectSingleNode("Device/Profile/PortMgmt/Ports/Item");
            Assert.Equal("1", item.GetAttribute("port"));
            // A DBNull cell produces no attribute at all, rather than an empty one.
            Assert.False(item.HasAttribute("state"));
            Assert.NotNull(profile.ProfileXml.SelectSingleNode("Device/Profile/SaveProfile/Save"));
            Assert.False(profile.HasNodes("Device/Profile/Missing"));
        }
    }
}
