/*
 * Turns custom-field descriptions into identifier-style names and turns raw field values into
 * display text chosen by the field's metadata data type. GetName and GetColumnName share one
 * character filter and differ only in whether the column prefix is added. GetValue uses localized
 * strings for booleans and unset dates. FieldNameCaption pairs a result type and field with a
 * caption, looking the caption up when none is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Base;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Search;

namespace PELDEBEX.Library.ClientLibrary
{
    public class CustomField
    {
        public static string GetName(string description)
        {
            return CustomFieldName(description, false);
        }

        public static string GetColumnName(string description)
        {
            return CustomFieldName(description, true);
        }

        /// <summary>
        /// Keeps only characters for which Char.IsLetterOrDigit is true, so "Birth date!" becomes
        /// "Birthdate", or the column prefix followed by "Birthdate" when addCustomPrefix is set; a
        /// null description throws in the loop.
        /// </summary>
        private static string CustomFieldName(string description, bool addCustomPrefix)
        {
            StringBuilder sb = new StringBuilder();
            if (addCustomPrefix)
                sb.Append(CustomFieldClass.ColumnPrefix);
            foreach (char c in description)
                if (Char.IsLetterOrDigit(c))
                    sb.Append(c);
            return sb.ToString();
        }

        /// <summary>
        /// val must already be the type each case casts to (DateTime, bool, double,
        /// IList&lt;string&gt;); any other type throws, and a null val throws in every case.
        /// </summary>
        public static string GetValue(IEntityMeta meta, object val)
        {
            switch (meta.DataType)
            {
                case DataType.Date:
                    {
                        DateTime d = (DateTime)val;
                        // SqlDateTime.MinValue marks an unset date; only the date part is compared
                        // here, while the DateTime case below needs the full value to match.
                        if (d.Date != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                            return d.ToShortDateString();
                        else
                            return LanguageService.GetString(LanguageConstant.LC_COMMON_NOTHING);
                    }
                case DataType.Time:
                    return ((DateTime)val).ToShortTimeString();
                case DataType.DateTime:
                case DataType.UTCDateTime:
                    {
                        if ((DateTime)val != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                            return ((DateTime)val).ToShortDateString() + " " + ((DateTime)val).ToShortTimeString();
                        else
                            return LanguageService.GetString(LanguageConstant.LC_COMMON_NOTHING);
                    }
                case DataType.Boolean:
                    if (!((bool)val))
                        return LanguageService.GetString(LanguageConstant.LC_COMMON_BOOLEAN_FALSE);
                    else
                        return LanguageService.GetString(LanguageConstant.LC_COMMON_BOOLEAN_TRUE);
                case DataType.Double:
                case DataType.Money:
                    // N0 rounds to whole units with group separators in the current culture, e.g.
                    // 1234.6 gives "1,235" under en-US.
                    return string.Format("{0:N0}", (double)val);
                case DataType.MultiCodeTable:
                    return string.Join(", ", ((IList<string>)val).OrderBy(c => c));
                default:
                    return val.ToString();
            }
        }
    }

    public class FieldNameCaption
    {
        public ResultType Type { get; private set; }
        public string Field { get; private set; }
        public string Caption { get; private set; }

        /// <summary>
        /// An empty caption is treated like null and replaced by Entity.GetAttributeName; ToString
        /// returns Caption, so the object reads as its caption wherever it is turned into text.
        /// </summary>
        public FieldNameCaption(ResultType type, string field, string caption = null)
        {
            this.Type = type;
            this.Field = field;
            if (String.IsNullOrEmpty(caption))
                this.Caption = Entity.GetAttributeName(type, field);
            else
                this.Caption = caption;
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
