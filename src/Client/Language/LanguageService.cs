/*
 * Wraps one ResourceManager over the embedded "PELDEBEX.Client.Language.Strings" resources, and
 * defines string constants whose values equal their names. Lookups use the current UI culture and
 * fall back to the neutral resources.
 */
using System.Resources;

namespace PELDEBEX.Client.Language
{
    public class LanguageService
    {
        private static ResourceManager strings = new ResourceManager("PELDEBEX.Client.Language.Strings", typeof(LanguageService).Assembly);

        /// <summary>
        /// Returns null when the key is absent. It throws MissingManifestResourceException when no
        /// matching resource set can be found at all.
        /// </summary>
        public static string GetString(string id)
        {
            return strings.GetString(id);
        }
    }

    public class LanguageConstant
    {
        public const string LC_COMMON_NOTHING = "LC_COMMON_NOTHING";
        public const string LC_COMMON_BOOLEAN_FALSE = "LC_COMMON_BOOLEAN_FALSE";
        public const string LC_COMMON_BOOLEAN_TRUE = "LC_COMMON_BOOLEAN_TRUE";
        public const string LC_COMMON_PHONENUMBERLABELOTHER = "LC_COMMON_PHONENUMBERLABELOTHER";
    }

    /// <summary>
    /// Several of these names resemble ResultType members but differ in spelling, for example
    /// FormsOther and FormOther, BillingItems and BillingItem.
    /// </summary>
    public class StringId
    {
        public const string Emails = "Emails";
        public const string MailMerges = "MailMerges";
        public const string TemporaryContacts = "TemporaryContacts";
        public const string TimeCards = "TimeCards";
        public const string Users = "Users";
        public const string Notes = "Notes";
        public const string Templates = "Templates";
        public const string Activities = "Activities";
        public const string Files = "Files";
        public const string Forms = "Forms";
        public const string FormsOther = "FormsOther";
        public const string Tickets = "Tickets";
        public const string BillingItems = "BillingItems";
    }
}
