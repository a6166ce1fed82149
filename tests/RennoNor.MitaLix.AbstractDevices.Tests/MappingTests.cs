/*
 * Tests status-code mapping, the string calculator, and the building of profile XML from JSON
 * input. Each test works on the store set up in the constructor and on the model identified by
 * Store.Oid. A second object id is used where a model with no mapping data is needed.
 */
using System.Collections;
using RennoNor.MitaLix.AbstractDevices.Profile;
using RennoNor.MitaLix.AbstractDevices.Sensor;
using Xunit;

namespace RennoNor.MitaLix.AbstractDevices.Tests
{
    /// <summary>
    /// Status-code mapping, the expression calculator and profile XML building.
    /// </summary>
    public class MappingTests
    {
        public MappingTests()
        {
            Store.Use();
        }

        [Fact]
        public void KnownStatusCodeGivesTheModelsTextAndUnknownCodeOrModelGivesTheCode()
        {
            // For the known model, code 2 maps to Disabled. An unmapped code 9, or code 2 under
            // another model id, comes back unchanged.
            Assert.Equal("Disabled", StatusMappingManage.GetTelnetStatus(Store.Oid, "2"));
            Assert.Equal("9", StatusMappingManage.GetTelnetStatus(Store.Oid, "9"));
            Assert.Equal("2", StatusMappingManage.GetTelnetStatus("1.3.6.1.4.1.32473.9", "2"));
        }

        [Fact]
        public void CalculatorHonoursBracketsPrecedenceAndFunctions()
        {
            // Results come back as text with two decimals, so 400 is returned as 400.00.
            Assert.Equal("400.00", RegularCalculator.Calculate("((100*8)/2)"));
            // This result is parsed to a number rather than compared as text.
            Assert.Equal(10d, double.Parse(RegularCalculator.Calculate("(sqrt(16)+2*3)")));
            Assert.Equal("42.00", RegularCalculator.Calculate("(2*3+12*3)"));
            // sin(0.5)+asin(0.5) is about 0.4794+0.5236 = 1.0030, which rounds to 1.00 at two
            // decimals.
            Assert.Equal("1.00", RegularCalculator.Calculate("(sin(0.5)+asin(0.5))"));
        }

        [Fact]
        public void JsonInputBecomesProfileXmlWithJavaScriptEscapesUndone()
        {
            // %u00e9 and %21 are JavaScript escapes for é and !. The Acl_Name_PageData key becomes
            // the Name element inside ACLRule.
            var input = new Hashtable { { "Json", "[{\"Acl_Name_PageData\":\"caf%u00e9%21\"}]" } };

            // The profile name ACL Rule becomes the element ACLRule, without the space.
            string xml = InvokeTemplate.SaveAllToProfile(input, "<Mapping />", "ACL Rule", Store.Oid);

            Assert.Equal("<Device><Profile><ACLRule><Name>café!</Name></ACLRule></Profile></Device>", xml);
        }

        [Fact]
        public void EmptyJsonInputAndALanguageWithoutProfileTextsAreTakenAsNothingToShow()
        {
            string xml = InvokeTemplate.SaveAllToProfile(new Hashtable { { "Json", "[]" } }, "<Mapping />", "ACL Rule", Store.Oid);

            // An empty JSON array still yields an empty ACLRule element.
            Assert.Equal("<Device><Profile><ACLRule /></Profile></Device>", xml);
            // For zh-cn, the name falls back to the profile name itself and the description to
            // empty.
            Assert.Equal("ACL Rule", ProfileAccess.GetProfileNameText("ACL Rule", "zh-cn"));
            Assert.Equal(string.Empty, ProfileAccess.GetProfileDescription("ACL Rule", "zh-cn"));
            // The profile is not reported as different for the model.
            Assert.False(ProfileAccess.GetProfileIsDifferent("ACL Rule", Store.Oid));
        }
    }
}
