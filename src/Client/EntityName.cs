/*
 * Exposes singular and plural display names for entity kinds, and plural names for item kinds.
 * Each name is looked up once in the language resources by key. The static readonly fields are
 * filled when their class is first touched, so they keep the UI culture of that moment even if the
 * culture changes later.
 */
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client
{
    public class EntityName
    {
        /// <summary>
        /// ResourceManager.GetString returns null for a key that is missing, so any of these fields
        /// can be null.
        /// </summary>
        public static readonly string Company = LanguageService.GetString("DBC.Object.Company");
        public static readonly string CompanyPlural = LanguageService.GetString("DBC.Object.Company.Plural");
        public static readonly string Contact = LanguageService.GetString("DBC.Object.Contact");
        public static readonly string ContactPlural = LanguageService.GetString("DBC.Object.Contact.Plural");
        public static readonly string Project = LanguageService.GetString("DBC.Object.Project");
        public static readonly string ProjectPlural = LanguageService.GetString("DBC.Object.Project.Plural");
        public static readonly string Category = LanguageService.GetString("DBC.Object.Category");
        public static readonly string CategoryPlural = LanguageService.GetString("DBC.Object.Category.Plural");
        public static readonly string User = LanguageService.GetString("DBC.Object.User");
        public static readonly string UserPlural = LanguageService.GetString("DBC.Object.User.Plural");
    }

    /// <summary>
    /// Only plural forms are defined for these items.
    /// </summary>
    public class ItemName
    {
        public static readonly string TaskPlural = LanguageService.GetString("DBC.Object.Task.Plural");
        public static readonly string OpportunityPlural = LanguageService.GetString("DBC.Object.Opportunity.Plural");
        public static readonly string InvoicePlural = LanguageService.GetString("DBC.Object.Invoice.Plural");
    }
}
