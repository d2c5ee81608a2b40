/*
 * Splits a free-form postal address on commas and line breaks into street, zip, city, region and
 * country. A trailing part that matches a known country name or ISO code becomes the country, and
 * the first part becomes street1. Within the last remaining part, the first run of words
 * containing a digit becomes the zip. The words around the zip, and possibly the part before it,
 * give the city and region, and any parts between become street2.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PELDEBEX.Library.AddressParser
{
    public class AddressParser
    {
        /// <summary>
        /// Built once at type initialization; lookups ignore case.
        /// </summary>
        private static HashSet<string> countries = GetCountries();

        public static void ParsePostAddress(string str, out string street1, out string street2,
            out string zip, out string city, out string region, out string country)
        {
            // Empty pieces are dropped, so "a,,b" yields two parts; a null str throws
            // NullReferenceException.
            List<string> parts = str.Split('\n', '\r', ',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            street1 = street2 = zip = city = region = country = "";

            // A country is only recognized in the final part.
            if (parts.Count > 0 && countries.Contains(parts[parts.Count - 1]))
            {
                country = parts[parts.Count - 1];
                parts.RemoveAt(parts.Count - 1);
            }
            if (parts.Count == 0)
                return;
            street1 = parts[0];
            int last = parts.Count - 1;
            if (last == 0)
                return;

            string[] words = parts[last].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int zipStart = 0;
            // If no word has a digit, zipStart reaches words.Length, the zip is empty and all the
            // words land in before.
            while (zipStart < words.Length && !HasDigit(words[zipStart]))
                zipStart++;
            int zipEnd = zipStart;
            while (zipEnd < words.Length && HasDigit(words[zipEnd]))
                zipEnd++;
            zip = string.Join(" ", words, zipStart, zipEnd - zipStart);
            string before = string.Join(" ", words, 0, zipStart);
            string after = string.Join(" ", words, zipEnd, words.Length - zipEnd);

            int cityPart = last;
            // With words after the zip, as in "75008 Paris", the city is "Paris" and the words
            // before the zip, here none, become the region.
            if (after.Length > 0)
            {
                city = after;
                region = before;
            }
            else if (last > 1 && !HasDigit(parts[last - 1]))
            {
                cityPart = last - 1;
                city = parts[cityPart];
                region = before;
            }
            else
                city = before;
            // cityPart is at least 1 here, so the range count is never negative; it is zero when
            // the city comes from the last part.
            street2 = string.Join(", ", parts.GetRange(1, cityPart - 1));
        }

        private static bool HasDigit(string str)
        {
            return str.Any(char.IsDigit);
        }

        /// <summary>
        /// RegionInfo is built from each specific culture name; duplicates across cultures collapse
        /// in the set.
        /// </summary>
        private static HashSet<string> GetCountries()
        {
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                RegionInfo regionInfo = new RegionInfo(culture.Name);
                names.Add(regionInfo.EnglishName);
                names.Add(regionInfo.NativeName);
                names.Add(regionInfo.ThreeLetterISORegionName);
            }
            return names;
        }
    }
}
