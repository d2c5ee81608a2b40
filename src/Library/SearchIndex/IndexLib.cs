/*
 * Keeps a process-wide registry of custom-field descriptions for each result type, and maps a
 * column name back to its description. AddCustomField appends without checking for duplicates.
 * GetFieldCaptionCustom returns the first registered description whose CustomField.GetColumnName
 * equals the field, and null when the type has no entries or nothing matches.
 */
using System.Collections.Generic;
using PELDEBEX.Library.ClientLibrary;
using PELDEBEX.ServerCluster.Search;

namespace PELDEBEX.Library.SearchIndex
{
    public class IndexLib
    {
        private static Dictionary<ResultType, List<string>> customFields = new Dictionary<ResultType, List<string>>();

        public static void AddCustomField(ResultType type, string description)
        {
            if (!customFields.ContainsKey(type))
                customFields[type] = new List<string>();
            customFields[type].Add(description);
        }

        public static string GetFieldCaptionCustom(ResultType type, string field)
        {
            List<string> descriptions;
            if (customFields.TryGetValue(type, out descriptions))
                foreach (string description in descriptions)
                    if (CustomField.GetColumnName(description) == field)
                        return description;
            return null;
        }
    }
}
