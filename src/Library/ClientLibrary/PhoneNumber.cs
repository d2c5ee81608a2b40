/*
 * Converts between the server PhoneNumber structure and text through PhoneNumberUtil, and decides
 * whether a dialed string is long enough to count as an external call. Parsing passes
 * Global.CurrentCountryCode to the parser, and the result gets the localized "other" label and is
 * not marked as default.
 */
using System;
using System.Text;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Library.ClientLibrary
{
    public class PhoneNumber
    {
        public static string FormatPhoneNumber(ServerCluster.Property.PhoneNumber number)
        {
            return PhoneNumberUtil.Format(number.CountryCode, number.AreaCode, number.LocalNumber, number.Extension);
        }

        public static ServerCluster.Property.PhoneNumber ParsePhoneNumber(string str)
        {
            (string countryCode, string areaCode, string localNumber, string extension) = PhoneNumberUtil.Parse(str, Global.CurrentCountryCode);

            return new ServerCluster.Property.PhoneNumber
            {
                Label = LanguageService.GetString(LanguageConstant.LC_COMMON_PHONENUMBERLABELOTHER),
                CountryCode = countryCode,
                AreaCode = areaCode,
                LocalNumber = localNumber,
                Extension = extension,
                IsDefault = false
            };
        }

        public static bool IsExternalCall(string str)
        {
            ServerCluster.Property.PhoneNumber number = new ServerCluster.Property.PhoneNumber()
            {
                Label = LanguageService.GetString(LanguageConstant.LC_COMMON_PHONENUMBERLABELOTHER),
                IsDefault = false
            };

            if (String.IsNullOrEmpty(str))
                return false;

            int pos = -1;
            string marker = null;
            // Markers are tried in this order and the first one present wins, whatever its
            // position. The search is case-insensitive, so "o", "u" and "m" also match. For
            // example, in "12O34#5" the "#" is found first, so the split is at index 5 and the
            // extension text is "5".
            foreach (string m in new[] { "#", "O", "U", "M" })
            {
                marker = m;
                pos = str.LastIndexOf(marker, StringComparison.OrdinalIgnoreCase);
                if (pos != -1)
                    break;
            }

            if (pos != -1)
            {
                if (marker != null)
                {
                    number.Extension = Format.GetNumericalString(str.Substring(pos + marker.Length, str.Length - pos - marker.Length));
                }
                // Only the text before the marker is kept for the length test, so extension digits
                // never count toward it.
                str = Format.GetNumericalString(str.Substring(0, pos));
            }
            else
                str = Format.GetNumericalString(str);

                // After GetNumericalString, fewer than 7 characters returns false and 7 or more
                // returns true; null or empty input already returned false above.
                if (str.Length < 7)
                    return false;
                return true;
        }
    }
}
