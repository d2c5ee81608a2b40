/*
 * Provides small static helpers: a folder getter that falls back to the system temp path and makes
 * sure the folder exists, a delete that skips missing files, a digits-only filter, and a wrapper
 * over the PhoneNumbers library that splits a number into four parts and builds an international
 * string from them.
 */
using System.IO;
using System.Linq;
using PhoneNumbers;

namespace PELDEBEX.Utils.Common
{
    public class Disk
    {
        public static string GetTempFolder(string path)
        {
            if (string.IsNullOrEmpty(path))
                path = Path.GetTempPath();
            Directory.CreateDirectory(path);
            return path;
        }

        public static void SafeDelete(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }
    }

    public class Format
    {
        public static string GetNumericalString(string str)
        {
            return new string(str.Where(char.IsDigit).ToArray());
        }
    }

    public class PhoneNumberUtil
    {
        private static PhoneNumbers.PhoneNumberUtil util = PhoneNumbers.PhoneNumberUtil.GetInstance();

        public static (string, string, string, string) Parse(string str, string countryCode)
        {
            try
            {
                // A country code that is not an integer becomes 0, which maps to the unknown
                // region "ZZ". Such input then parses only when it starts with + and a country
                // code; a failure gives four empty strings.
                PhoneNumber number = util.Parse(str, util.GetRegionCodeForCountryCode(int.TryParse(countryCode, out int code) ? code : 0));
                string national = util.GetNationalSignificantNumber(number);
                int areaCodeLength = util.GetLengthOfGeographicalAreaCode(number);
                // With country "1", "(212) 555-1234 x12" gives the national number "2125551234".
                // Split at area length 3, that is "212" and "5551234", with extension "12".
                return (number.CountryCode.ToString(), national.Substring(0, areaCodeLength), national.Substring(areaCodeLength), number.Extension);
            }
            catch (NumberParseException)
            {
                return ("", "", "", "");
            }
        }

        public static string Format(string countryCode, string areaCode, string localNumber, string extension)
        {
            try
            {
                // The leading + carries the country, so the "ZZ" region is enough.
                PhoneNumber number = util.Parse(string.Format("+{0} {1} {2} x{3}", countryCode, areaCode, localNumber, extension), "ZZ");
                return util.Format(number, PhoneNumberFormat.INTERNATIONAL);
            }
            catch (NumberParseException)
            {
                return string.Join(" ", new string[] { countryCode, areaCode, localNumber, extension }.Where(part => !string.IsNullOrEmpty(part)));
            }
        }
    }
}
