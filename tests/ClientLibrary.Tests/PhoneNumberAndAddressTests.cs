/*
 * Tests phone number parsing, formatting and external-call detection, plus postal address parsing.
 * Aliases keep the ServerCluster.Property result types apart from the client library helpers of
 * the same names. Numbers written without a + are read with Global.CurrentCountryCode, which these
 * assertions expect to be "1". The test that blanks it sets "1" again in its finally block.
 */
using PELDEBEX.Client.Global;
using PELDEBEX.Library.ClientLibrary;
using Xunit;
using PhoneNumberProperty = PELDEBEX.ServerCluster.Property.PhoneNumber;
using PostAddressProperty = PELDEBEX.ServerCluster.Property.PostAddress;

namespace ClientLibrary.Tests
{
    public class PhoneNumberAndAddressTests
    {
        [Fact]
        public void ParsePhoneNumberSplitsTheNumber()
        {
            PhoneNumberProperty number = PhoneNumber.ParsePhoneNumber("(212) 555-1234 x12");
            // Without a +, the number takes country 1 and splits into "212", "5551234" and
            // extension "12". The label is "Other" and the number is not the default.
            Assert.Equal(new[] { "1", "212", "5551234", "12", "Other" }, new[] { number.CountryCode, number.AreaCode, number.LocalNumber, number.Extension, number.Label });
            Assert.False(number.IsDefault);

            number = PhoneNumber.ParsePhoneNumber("+49 30 1234567");
            Assert.Equal(new[] { "49", "30", "1234567", "" }, new[] { number.CountryCode, number.AreaCode, number.LocalNumber, number.Extension });

            number = PhoneNumber.ParsePhoneNumber("no number");
            Assert.Equal(new[] { "", "", "", "" }, new[] { number.CountryCode, number.AreaCode, number.LocalNumber, number.Extension });

            // With no current country code, a number lacking a + cannot be read, so all four parts
            // come back empty.
            Global.CurrentCountryCode = "";
            try
            {
                number = PhoneNumber.ParsePhoneNumber("(212) 555-1234");
                Assert.Equal(new[] { "", "", "", "" }, new[] { number.CountryCode, number.AreaCode, number.LocalNumber, number.Extension });
            }
            finally
            {
                Global.CurrentCountryCode = "1";
            }
        }

        [Fact]
        public void FormatPhoneNumberGivesTheInternationalForm()
        {
            Assert.Equal("+1 212-555-1234 ext. 12", PhoneNumber.FormatPhoneNumber(PhoneNumber.ParsePhoneNumber("(212) 555-1234 x12")));
            Assert.Equal("+49 30 1234567", PhoneNumber.FormatPhoneNumber(PhoneNumber.ParsePhoneNumber("+49 30 1234567")));
            // A country code "12" with local "ab" cannot form a valid number, so the non-empty
            // parts are joined with spaces and the empty area code is skipped.
            Assert.Equal("12 ab", PhoneNumber.FormatPhoneNumber(new PhoneNumberProperty { CountryCode = "12", AreaCode = "", LocalNumber = "ab" }));
        }

        [Fact]
        public void IsExternalCallNeedsSevenDigits()
        {
            // Ten- and eleven-digit numbers count as external, whatever their separators; four
            // digits or an empty string do not.
            Assert.True(PhoneNumber.IsExternalCall("212-555-1234"));
            Assert.True(PhoneNumber.IsExternalCall("+1 212-555-1234"));
            Assert.True(PhoneNumber.IsExternalCall("212-555-0134"));
            Assert.False(PhoneNumber.IsExternalCall("1234"));
            Assert.False(PhoneNumber.IsExternalCall(""));
        }

        [Theory]
        [InlineData("1 Main St\nSuite 200\nSpringfield, IL 62704\nUSA", "1 Main St", "Suite 200", "62704", "Springfield", "IL", "USA")]
        [InlineData("Hauptstraße 5, 10115 Berlin, Germany", "Hauptstraße 5", "", "10115", "Berlin", "", "Germany")]
        [InlineData("10 Downing Street\nLondon SW1A 2AA\nUnited Kingdom", "10 Downing Street", "", "SW1A 2AA", "London", "", "United Kingdom")]
        [InlineData("1 Main St, Springfield, IL 62704", "1 Main St", "", "62704", "Springfield", "IL", "")]
        [InlineData("", "", "", "", "", "", "")]
        public void ParsePostAddressFindsEachPart(string text, string street1, string street2, string zip, string city, string region, string country)
        {
            PostAddressProperty address = PostAddress.ParsePostAddress(text);
            Assert.Equal(new[] { street1, street2, zip, city, region, country },
                new[] { address.Street1, address.Street2, address.Zip, address.City, address.Region, address.Country });
        }
    }
}
