/*
 * Turns entity types, result types and raw field names into the text shown in the client, picks
 * entity icons, and maps a lowercase plural name back to a result type. Names come from several
 * sources, tried in order: fixed EntityName and ItemName strings, per-type field configuration
 * singletons, and LanguageService lookups keyed by "DBC.Object." or "DBC.Item." plus the raw name,
 * with the raw name as the last resort. GetAttributeName(ResultType, field) chains these sources:
 * the index's custom caption, then the private helper for that result type, then the overload that
 * takes no type. GetResultType works by running GetResultTypePluralNameLower over every enum
 * value, so the two directions agree only while the plural names stay distinct.
 */
using System.Drawing;
using PELDEBEX.Client;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Icon;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Search;
using PELDEBEX.Library.SearchIndex;

namespace PELDEBEX.Library.ClientLibrary
{
  /// <summary>
  /// All members are static and the class keeps no state of its own. Configuration and language
  /// strings are read again on every call, so results follow the current language and field
  /// settings.
  /// </summary>
  public class Entity
  {
    #region Attribute name

    public static string GetEntityName( EntityType entityType, bool ifSingle = true, bool ifCapFirst = true )
    {
      // Passes the enum member's name on, so the string comparisons in the other overload match
      // members by their declared names.
      return GetEntityName( entityType.ToString(), ifSingle, ifCapFirst );
    }

    /// <summary>
    /// The five core types are compared against their enum names as ordinal, case-sensitive strings
    /// and map to fixed EntityName strings. Any other string goes to a language lookup, so
    /// "company" in lowercase takes the lookup path rather than the Company branch.
    /// </summary>
    public static string GetEntityName( string entityType, bool ifSingle = true, bool ifCapFirst = true )
    {
      string entityName;

      if ( entityType == EntityType.Company.ToString() )
      {
        if ( ifSingle )
        {
          entityName = EntityName.Company;
        }
        else
        {
          entityName = EntityName.CompanyPlural;
        }
      }
      else if ( entityType == EntityType.Contact.ToString() )
      {
        if ( ifSingle )
        {
          entityName = EntityName.Contact;
        }
        else
        {
          entityName = EntityName.ContactPlural;
        }
      }
      else if ( entityType == EntityType.Project.ToString() )
      {
        if ( ifSingle )
        {
          entityName = EntityName.Project;
        }
        else
        {
          entityName = EntityName.ProjectPlural;
        }
      }
      else if ( entityType == EntityType.Category.ToString() )
      {
        if ( ifSingle )
        {
          entityName = EntityName.Category;
        }
        else
        {
          entityName = EntityName.CategoryPlural;
        }
      }
      else if ( entityType == EntityType.User.ToString() )
      {
        if ( ifSingle )
        {
          entityName = EntityName.User;
        }
        else
        {
          entityName = EntityName.UserPlural;
        }
      }
      else
      {
        if ( ifSingle )
        {
          // The lookup key is built from the raw type string, e.g. "Invoice" becomes
          // "DBC.Object.Invoice".
          entityName = LanguageService.GetString( "DBC.Object." + entityType );
        }
        else
        {
          // The plural key only appends ".Plural", e.g. "DBC.Object.Invoice.Plural". No singular
          // fallback is tried before the raw string.
          entityName = LanguageService.GetString( "DBC.Object." + entityType + ".Plural" );
        }

        // When the lookup gives null or empty text, the raw type string is shown unchanged, e.g.
        // "Widget" stays "Widget".
        if ( string.IsNullOrEmpty( entityName ) )
        {
          entityName = entityType;
        }
      }

      // ToLower lowercases every character, not just the first, and applies to every branch
      // including the raw-string fallback, so the result is wholly lowercase.
      if ( !ifCapFirst )
      {
        entityName = entityName.ToLower();
      }

      return entityName;
    }

    /// <summary>
    /// All five attribute helpers share one contract. They return false only for a field key they
    /// do not know, which lets the caller fall through. For a known key they return true even when
    /// the configured field is hidden, and fieldString then stays null. The caption is the config
    /// field object's ToString, and the singleton is fetched again through InstanceOf on each
    /// access.
    /// </summary>
    private static bool GetProjectAttributeName( string field, out string fieldString )
    {
      fieldString = null;

      if ( field == "Name" )
      {
        if ( ProjectFieldsConfig.InstanceOf().NameField.IsVisible )
        {
          fieldString = ProjectFieldsConfig.InstanceOf().NameField.ToString();
        }
      }
      else if ( field == "TicketID" )
      {
        if ( ProjectFieldsConfig.InstanceOf().TicketIDField.IsVisible )
        {
          fieldString = ProjectFieldsConfig.InstanceOf().TicketIDField.ToString();
        }
      }
      else if ( field == "Category" )
      {
        // The key "Category" reads the project configuration's TypeField, so key names and config
        // member names differ here.
        if ( ProjectFieldsConfig.InstanceOf().TypeField.IsVisible )
        {
          fieldString = ProjectFieldsConfig.InstanceOf().TypeField.ToString();
        }
      }
      else if ( field == "Priority" )
      {
        if ( ProjectFieldsConfig.InstanceOf().PriorityField.IsVisible )
        {
          fieldString = ProjectFieldsConfig.InstanceOf().PriorityField.ToString();
        }
      }
      else if ( field == "Status" )
      {
        if ( ProjectFieldsConfig.InstanceOf().StatusField.IsVisible )
        {
          fieldString = ProjectFieldsConfig.InstanceOf().StatusField.ToString();
        }
      }
      else if ( field == "Complete" )
      {
        if ( ProjectFieldsConfig.InstanceOf().CompleteField.IsVisible )
        {
          fieldString = ProjectFieldsConfig.InstanceOf().CompleteField.ToString();
        }
      }
      else if ( field == "StartDate" )
      {
        if ( ProjectFieldsConfig.InstanceOf().StartDateField.IsVisible )
        {
          fieldString = ProjectFieldsConfig.InstanceOf().StartDateField.ToString();
        }
      }
      else if ( field == "DueDate" )
      {
        // The key "DueDate" is answered by EndDateField.
        if ( ProjectFieldsConfig.InstanceOf().EndDateField.IsVisible )
        {
          fieldString = ProjectFieldsConfig.InstanceOf().EndDateField.ToString();
        }
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Task keys follow the same contract; "Subject" reads NameField and "Category" reads
    /// TypeField.
    /// </summary>
    private static bool GetTaskAttributeName( string field, out string fieldString )
    {
      fieldString = null;

      if ( field == "Subject" )
      {
        if ( TaskFieldsConfig.InstanceOf().NameField.IsVisible )
        {
          fieldString = TaskFieldsConfig.InstanceOf().NameField.ToString();
        }
      }
      else if ( field == "StartDate" )
      {
        if ( TaskFieldsConfig.InstanceOf().StartDateField.IsVisible )
        {
          fieldString = TaskFieldsConfig.InstanceOf().StartDateField.ToString();
        }
      }
      else if ( field == "EndDate" )
      {
        if ( TaskFieldsConfig.InstanceOf().EndDateField.IsVisible )
        {
          fieldString = TaskFieldsConfig.InstanceOf().EndDateField.ToString();
        }
      }
      else if ( field == "Category" )
      {
        if ( TaskFieldsConfig.InstanceOf().TypeField.IsVisible )
        {
          fieldString = TaskFieldsConfig.InstanceOf().TypeField.ToString();
        }
      }
      else if ( field == "Priority" )
      {
        if ( TaskFieldsConfig.InstanceOf().PriorityField.IsVisible )
        {
          fieldString = TaskFieldsConfig.InstanceOf().PriorityField.ToString();
        }
      }
      else if ( field == "Status" )
      {
        if ( TaskFieldsConfig.InstanceOf().StatusField.IsVisible )
        {
          fieldString = TaskFieldsConfig.InstanceOf().StatusField.ToString();
        }
      }
      else if ( field == "Complete" )
      {
        if ( TaskFieldsConfig.InstanceOf().CompleteField.IsVisible )
        {
          fieldString = TaskFieldsConfig.InstanceOf().CompleteField.ToString();
        }
      }
      else if ( field == "AssignTo" )
      {
        // "AssignTo" is known for tasks, so a hidden assignee field yields true with a null
        // caption.
        if ( TaskFieldsConfig.InstanceOf().AssignToField.IsVisible )
        {
          fieldString = TaskFieldsConfig.InstanceOf().AssignToField.ToString();
        }
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Invoice config members have no Field suffix. The key "Number" reads InvoiceNumber, and the
    /// other keys match their member names.
    /// </summary>
    private static bool GetInvoiceAttributeName( string field, out string fieldString )
    {
      fieldString = null;

      if ( field == "Status" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().Status.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().Status.ToString();
        }
      }
      else if ( field == "Number" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().InvoiceNumber.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().InvoiceNumber.ToString();
        }
      }
      else if ( field == "Date" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().Date.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().Date.ToString();
        }
      }
      else if ( field == "DueDate" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().DueDate.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().DueDate.ToString();
        }
      }
      else if ( field == "FirstName" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().FirstName.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().FirstName.ToString();
        }
      }
      else if ( field == "LastName" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().LastName.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().LastName.ToString();
        }
      }
      else if ( field == "CompanyName" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().CompanyName.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().CompanyName.ToString();
        }
      }
      else if ( field == "Balance" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().Balance.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().Balance.ToString();
        }
      }
      else if ( field == "Total" )
      {
        if ( InvoiceFieldsConfig.InstanceOf().Total.IsVisible )
        {
          fieldString = InvoiceFieldsConfig.InstanceOf().Total.ToString();
        }
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Handles seventeen keys: nine named fields plus CustomField1 to CustomField8. "Category"
    /// again reads TypeField.
    /// </summary>
    private static bool GetOpportunityAttributeName( string field, out string fieldString )
    {
      fieldString = null;

      if ( field == "Name" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().NameField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().NameField.ToString();
        }
      }
      else if ( field == "Category" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().TypeField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().TypeField.ToString();
        }
      }
      else if ( field == "Stage" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().StageField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().StageField.ToString();
        }
      }
      else if ( field == "SalesAmount" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().SalesAmountField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().SalesAmountField.ToString();
        }
      }
      else if ( field == "Currency" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CurrencyField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CurrencyField.ToString();
        }
      }
      else if ( field == "Probability" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().ProbabilityField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().ProbabilityField.ToString();
        }
      }
      else if ( field == "CloseDate" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CloseDateField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CloseDateField.ToString();
        }
      }
      else if ( field == "FollowUpDate" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().FollowUpDateField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().FollowUpDateField.ToString();
        }
      }
      else if ( field == "AssignTo" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().AssignToField.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().AssignToField.ToString();
        }
      }

      else if ( field == "CustomField1" )
      {
        // Each custom slot's caption is whatever that slot's config field returns from ToString,
        // shown only while the slot is visible.
        if ( OpportunityFieldsConfig.InstanceOf().CustomField1Field.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CustomField1Field.ToString();
        }
      }

      else if ( field == "CustomField2" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CustomField2Field.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CustomField2Field.ToString();
        }
      }

      else if ( field == "CustomField3" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CustomField3Field.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CustomField3Field.ToString();
        }
      }

      else if ( field == "CustomField4" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CustomField4Field.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CustomField4Field.ToString();
        }
      }

      else if ( field == "CustomField5" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CustomField5Field.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CustomField5Field.ToString();
        }
      }

      else if ( field == "CustomField6" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CustomField6Field.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CustomField6Field.ToString();
        }
      }

      else if ( field == "CustomField7" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CustomField7Field.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CustomField7Field.ToString();
        }
      }

      else if ( field == "CustomField8" )
      {
        if ( OpportunityFieldsConfig.InstanceOf().CustomField8Field.IsVisible )
        {
          fieldString = OpportunityFieldsConfig.InstanceOf().CustomField8Field.ToString();
        }
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Several ticket keys map to differently named members: "TicketID" to TicketIdField, "Email"
    /// to EmailAddressField, "Phone" to PhoneNumberField and "AssignTo" to AssignedToField.
    /// </summary>
    private static bool GetTicketAttributeName( string field, out string fieldString )
    {
      fieldString = null;

      if ( field == "Subject" )
      {
        if ( TicketFieldsConfig.InstanceOf().SubjectField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().SubjectField.ToString();
        }
      }
      else if ( field == "TicketID" )
      {
        if ( TicketFieldsConfig.InstanceOf().TicketIdField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().TicketIdField.ToString();
        }
      }
      else if ( field == "FirstName" )
      {
        if ( TicketFieldsConfig.InstanceOf().FirstNameField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().FirstNameField.ToString();
        }
      }
      else if ( field == "LastName" )
      {
        if ( TicketFieldsConfig.InstanceOf().LastNameField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().LastNameField.ToString();
        }
      }
      else if ( field == "CompanyName" )
      {
        if ( TicketFieldsConfig.InstanceOf().CompanyNameField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().CompanyNameField.ToString();
        }
      }
      else if ( field == "Email" )
      {
        if ( TicketFieldsConfig.InstanceOf().EmailAddressField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().EmailAddressField.ToString();
        }
      }
      else if ( field == "Phone" )
      {
        if ( TicketFieldsConfig.InstanceOf().PhoneNumberField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().PhoneNumberField.ToString();
        }
      }
      else if ( field == "Status" )
      {
        if ( TicketFieldsConfig.InstanceOf().StatusField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().StatusField.ToString();
        }
      }
      else if ( field == "Category" )
      {
        if ( TicketFieldsConfig.InstanceOf().CategoryField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().CategoryField.ToString();
        }
      }
      else if ( field == "AssignTo" )
      {
        if ( TicketFieldsConfig.InstanceOf().AssignedToField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().AssignedToField.ToString();
        }
      }
      else if ( field == "Replies" )
      {
        if ( TicketFieldsConfig.InstanceOf().RepliesField.IsVisible )
        {
          fieldString = TicketFieldsConfig.InstanceOf().RepliesField.ToString();
        }
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Returns the name of the attribute in the correct language set in the client settings
    /// </summary>
    /// <param name="type">The result type to which this attribute belongs to</param>
    /// <param name="field">The attribute name that hasn't been translated</param>
    /// <returns>The translated attribute name</returns>
    public static string GetAttributeName( ResultType type, string field )
    {
      // A custom caption from the search index wins over every other source. Only null counts as
      // missing, so an empty string from it would be returned as is.
      string fieldString = IndexLib.GetFieldCaptionCustom( type, field );

      if ( fieldString != null )
      {
        return fieldString;
      }

      // The type test comes first, so && short-circuits and only the matching helper runs. A known
      // but hidden field makes the helper return true with a null caption, and this method then
      // returns null instead of falling back.
      if ( type == ResultType.Invoices && GetInvoiceAttributeName( field, out fieldString ) )
      {
        return fieldString;
      }

      if ( type == ResultType.Opportunities && GetOpportunityAttributeName( field, out fieldString ) )
      {
        return fieldString;
      }

      if ( type == ResultType.Tasks && GetTaskAttributeName( field, out fieldString ) )
      {
        return fieldString;
      }

      if ( type == ResultType.Project && GetProjectAttributeName( field, out fieldString ) )
      {
        return fieldString;
      }

      if ( type == ResultType.Tickets && GetTicketAttributeName( field, out fieldString ) )
      {
        return fieldString;
      }

      // Result types without a helper, and fields a helper does not know, end up in the overload
      // that takes no type.
      return GetAttributeName( field );
    }

    /// <summary>
    /// Returns the name of the attribute in the correct language set in the client settings
    /// </summary>
    /// <param name="field">The attribute name that hasn't been translated</param>
    /// <returns>The translated attribute name</returns>
    public static string GetAttributeName( string field )
    {
      // Field names equal to a core entity type's name return that entity's singular name before
      // any language lookup is tried.
      if ( field == EntityType.Company.ToString() )
      {
        return EntityName.Company;
      }
      else if ( field == EntityType.Contact.ToString() )
      {
        return EntityName.Contact;
      }
      else if ( field == EntityType.Project.ToString() )
      {
        return EntityName.Project;
      }
      else if ( field == EntityType.Category.ToString() )
      {
        return EntityName.Category;
      }
      else if ( field == EntityType.User.ToString() )
      {
        return EntityName.User;
      }

      // The "DBC.Object." key is tried before "DBC.Item.", so the object text wins when both
      // exist. For example, "Status" tries "DBC.Object.Status", then "DBC.Item.Status", then
      // returns "Status" itself.
      string fieldString = LanguageService.GetString( "DBC.Object." + field );

      if ( !string.IsNullOrEmpty( fieldString ) )
      {
        return fieldString;
      }

      fieldString = LanguageService.GetString( "DBC.Item." + field );

      if ( !string.IsNullOrEmpty( fieldString ) )
      {
        return fieldString;
      }

      return field;
    }

    /// <summary>
    /// Returns the image of the entity according to its type
    /// </summary>
    public static Image GetEntityImage( EntityType entityType )
    {
      // Only Company, Contact, Category and Project have icons, taken from the shared image list
      // by their keys. User and every other type return null, so callers must handle a missing
      // image.
      if ( entityType == EntityType.Company )
      {
        return ControlIconList.ImageList.Images[ControlIconList.Company];
      }

      if ( entityType == EntityType.Contact )
      {
        return ControlIconList.ImageList.Images[ControlIconList.Contact];
      }

      if ( entityType == EntityType.Category )
      {
        return ControlIconList.ImageList.Images[ControlIconList.Category];
      }

      if ( entityType == EntityType.Project )
      {
        return ControlIconList.ImageList.Images[ControlIconList.Project];
      }

      return null;
    }

    /// <summary>
    /// Gets result type plural name.
    /// </summary>
    /// <param name="type">The Result Type</param>
    public static string GetResultTypePluralName( ResultType type )
    {
      // Tasks, Opportunities and Invoices use ItemName constants, the four core types use
      // EntityName, and the others use LanguageService strings. Any type not listed, including
      // None, returns null, and the two methods below depend on that null.
      switch ( type )
      {
        case ResultType.Category:
          return EntityName.CategoryPlural;

        case ResultType.Company:
          return EntityName.CompanyPlural;

        case ResultType.Contact:
          return EntityName.ContactPlural;

        case ResultType.Project:
          return EntityName.ProjectPlural;

        case ResultType.Emails:
          return LanguageService.GetString( StringId.Emails );

        case ResultType.MailMerges:
          return LanguageService.GetString( StringId.MailMerges );

        case ResultType.TemporaryContacts:
          return LanguageService.GetString( StringId.TemporaryContacts );

        case ResultType.TimeCards:
          return LanguageService.GetString( StringId.TimeCards );

        case ResultType.Users:
          return LanguageService.GetString( StringId.Users );

        case ResultType.Notes:
          return LanguageService.GetString( StringId.Notes );

        case ResultType.Tasks:
          return ItemName.TaskPlural;

        case ResultType.Templates:
          return LanguageService.GetString( StringId.Templates );

        case ResultType.Opportunities:
          return ItemName.OpportunityPlural;

        case ResultType.Activity:
          return LanguageService.GetString( StringId.Activities );

        case ResultType.Files:
          return LanguageService.GetString( StringId.Files );

        case ResultType.Forms:
          return LanguageService.GetString( StringId.Forms );

        case ResultType.Invoices:
          return ItemName.InvoicePlural;

        case ResultType.FormOther:
          return LanguageService.GetString( StringId.FormsOther );

        case ResultType.Tickets:
          return LanguageService.GetString( StringId.Tickets );

        case ResultType.BillingItem:
          return LanguageService.GetString( StringId.BillingItems );

        default:
          return null;
      }
    }

    /// <summary>
    /// Gets result type plural name lower.
    /// </summary>
    /// <param name="type">The Result Type</param>
    public static string GetResultTypePluralNameLower( ResultType type )
    {
      string pluralName = GetResultTypePluralName( type );

      // A null plural passes through as null, so types without a name can never equal a non-null
      // search string.
      return pluralName == null ? null : pluralName.ToLower();
    }

    /// <summary>
    /// Gets result type.
    /// </summary>
    /// <param name="name">The name of the result type in plural lower.</param>
    public static ResultType GetResultType( string name )
    {
      // Scans every enum value in underlying-value order on each call, and each step recomputes
      // the name, including any language lookup. The comparison is exact, so the caller must pass
      // the lowercased form that GetResultTypePluralNameLower produces. If two types share the
      // same plural text, the one with the lower value wins. A null name matches the first type
      // whose plural is null.
      foreach ( ResultType type in System.Enum.GetValues( typeof( ResultType ) ) )
      {
        if ( GetResultTypePluralNameLower( type ) == name )
        {
          return type;
        }
      }

      // None is returned when no plural name matches, including for input with any uppercase
      // letter.
      return ResultType.None;
    }

    #endregion
  }
}
