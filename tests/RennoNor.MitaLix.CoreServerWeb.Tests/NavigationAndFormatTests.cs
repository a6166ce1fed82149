/*
 * Checks URL building and value formatting in CommonMethods: page URLs under /Web/<area>/, the
 * resource null text shown for blank or null values, and traffic values converted to bits with a
 * unit prefix.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;
using Xunit;

namespace RennoNor.MitaLix.CoreServerWeb.Tests
{
    /// <summary>
    /// Page URLs built from Constant, and the value texts of the lists.
    /// </summary>
    public class NavigationAndFormatTests
    {
        [Fact]
        public void PageUrlLiesUnderTheWebFolderOfItsArea()
        {
            // With true the value is URL-encoded, space becoming + and & becoming %26; with false
            // the key and value are joined exactly as given.
            Assert.Equal("/Web/Monitor/DeviceDetail.aspx?did=a+b%26c",
                CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", "a b&c", true));
            Assert.Equal("/Web/Report/InventoryDetail.aspx?download=true&id=r1",
                CommonMethods.GetNavigateUrl(Constant.Report, "InventoryDetail.aspx", "download=true&id", "r1", false));
            Assert.Equal("/Web/Dashboard/General.aspx", CommonMethods.GetNavigateUrl(Constant.Dashboard, Constant.Dashboard_General));
        }

        [Fact]
        public void EmptyTextShowsTheNullTextOfTheResources()
        {
            Assert.Equal("N/A", CommonMethods.ShowNullText(" "));
            Assert.Equal("&lt;b&gt;", CommonMethods.ShowNullText("<b>", true));
            Assert.Equal("N/A", CommonMethods.ShowNullText("{0}%", (object)null));
        }

        [Fact]
        public void ByteTrafficIsShownInBitsWithAUnitPrefix()
        {
            int exponent;

            // 200000 bytes times 8 is 1,600,000 bits, shown as 1.6M; with false the value stays in
            // bytes, giving 200K; 2e8 with true is 1.6e9 bits, so the unit is G and the exponent
            // 9.
            Assert.Equal("1.6M", CommonMethods.GetDynamicTfcValueString(200000));
            Assert.Equal("200K", CommonMethods.GetDynamicTfcValueString(200000, false));
            Assert.Equal("G", CommonMethods.GetDynamicTfcUnit(2e8, out exponent, true));
            Assert.Equal(9, exponent);
        }
    }
}
