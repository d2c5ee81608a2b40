/*
 * Holds the display caption and visibility flag for each list column of projects, tasks, invoices,
 * opportunities and tickets. Each config class creates one static instance when the type
 * initializes, and InstanceOf returns that instance. A change to a field's Caption or IsVisible is
 * therefore seen by every caller that goes through InstanceOf. The field properties are get-only,
 * so their FieldConfig objects can be changed but never replaced.
 */
namespace PELDEBEX.Client.Config
{
    /// <summary>
    /// Pairs a caption with a visibility flag; both are mutable.
    /// </summary>
    public class FieldConfig
    {
        /// <summary>
        /// Every field starts visible, and the caption is stored exactly as given, null included.
        /// </summary>
        public FieldConfig(string caption)
        {
            Caption = caption;
            IsVisible = true;
        }

        public string Caption { get; set; }
        public bool IsVisible { get; set; }

        /// <summary>
        /// Returns the caption, so anything that formats the object as text shows it; a null
        /// caption yields null.
        /// </summary>
        public override string ToString()
        {
            return Caption;
        }
    }

    public class ProjectFieldsConfig
    {
        /// <summary>
        /// Created once during type initialization, before the first InstanceOf call returns.
        /// </summary>
        private static ProjectFieldsConfig instance = new ProjectFieldsConfig();

        /// <summary>
        /// Returns the same shared object on every call.
        /// </summary>
        public static ProjectFieldsConfig InstanceOf()
        {
            return instance;
        }

        /// <summary>
        /// The class keeps its implicit public constructor, so `new ProjectFieldsConfig()` creates
        /// a separate set of fields whose changes do not reach the shared instance.
        /// </summary>
        public FieldConfig NameField { get; } = new FieldConfig("Name");
        public FieldConfig TicketIDField { get; } = new FieldConfig("Ticket ID");
        public FieldConfig TypeField { get; } = new FieldConfig("Type");
        public FieldConfig PriorityField { get; } = new FieldConfig("Priority");
        public FieldConfig StatusField { get; } = new FieldConfig("Status");
        public FieldConfig CompleteField { get; } = new FieldConfig("Complete");
        public FieldConfig StartDateField { get; } = new FieldConfig("Start date");
        /// <summary>
        /// The caption is "Due date", while TaskFieldsConfig's property of the same name is
        /// captioned "End date".
        /// </summary>
        public FieldConfig EndDateField { get; } = new FieldConfig("Due date");
    }

    public class TaskFieldsConfig
    {
        private static TaskFieldsConfig instance = new TaskFieldsConfig();

        public static TaskFieldsConfig InstanceOf()
        {
            return instance;
        }

        /// <summary>
        /// The task name column is captioned "Subject", not "Name".
        /// </summary>
        public FieldConfig NameField { get; } = new FieldConfig("Subject");
        public FieldConfig StartDateField { get; } = new FieldConfig("Start date");
        public FieldConfig EndDateField { get; } = new FieldConfig("End date");
        public FieldConfig TypeField { get; } = new FieldConfig("Type");
        public FieldConfig PriorityField { get; } = new FieldConfig("Priority");
        public FieldConfig StatusField { get; } = new FieldConfig("Status");
        public FieldConfig CompleteField { get; } = new FieldConfig("Complete");
        public FieldConfig AssignToField { get; } = new FieldConfig("Assigned to");
    }

    public class InvoiceFieldsConfig
    {
        private static InvoiceFieldsConfig instance = new InvoiceFieldsConfig();

        public static InvoiceFieldsConfig InstanceOf()
        {
            return instance;
        }

        /// <summary>
        /// Unlike the other config classes, these property names have no "Field" suffix.
        /// </summary>
        public FieldConfig Status { get; } = new FieldConfig("Status");
        public FieldConfig InvoiceNumber { get; } = new FieldConfig("Number");
        public FieldConfig Date { get; } = new FieldConfig("Date");
        public FieldConfig DueDate { get; } = new FieldConfig("Due date");
        public FieldConfig FirstName { get; } = new FieldConfig("First name");
        public FieldConfig LastName { get; } = new FieldConfig("Last name");
        public FieldConfig CompanyName { get; } = new FieldConfig("Company");
        public FieldConfig Balance { get; } = new FieldConfig("Balance");
        public FieldConfig Total { get; } = new FieldConfig("Total");
    }

    public class OpportunityFieldsConfig
    {
        private static OpportunityFieldsConfig instance = new OpportunityFieldsConfig();

        public static OpportunityFieldsConfig InstanceOf()
        {
            return instance;
        }

        public FieldConfig NameField { get; } = new FieldConfig("Name");
        public FieldConfig TypeField { get; } = new FieldConfig("Type");
        public FieldConfig StageField { get; } = new FieldConfig("Stage");
        public FieldConfig SalesAmountField { get; } = new FieldConfig("Sales amount");
        public FieldConfig CurrencyField { get; } = new FieldConfig("Currency");
        public FieldConfig ProbabilityField { get; } = new FieldConfig("Probability");
        public FieldConfig CloseDateField { get; } = new FieldConfig("Close date");
        public FieldConfig FollowUpDateField { get; } = new FieldConfig("Follow-up date");
        public FieldConfig AssignToField { get; } = new FieldConfig("Assigned to");
        /// <summary>
        /// The eight custom fields start with generic numbered captions; the public Caption setter
        /// lets them be renamed at runtime.
        /// </summary>
        public FieldConfig CustomField1Field { get; } = new FieldConfig("Custom field 1");
        public FieldConfig CustomField2Field { get; } = new FieldConfig("Custom field 2");
        public FieldConfig CustomField3Field { get; } = new FieldConfig("Custom field 3");
        public FieldConfig CustomField4Field { get; } = new FieldConfig("Custom field 4");
        public FieldConfig CustomField5Field { get; } = new FieldConfig("Custom field 5");
        public FieldConfig CustomField6Field { get; } = new FieldConfig("Custom field 6");
        public FieldConfig CustomField7Field { get; } = new FieldConfig("Custom field 7");
        public FieldConfig CustomField8Field { get; } = new FieldConfig("Custom field 8");
    }

    public class TicketFieldsConfig
    {
        private static TicketFieldsConfig instance = new TicketFieldsConfig();

        public static TicketFieldsConfig InstanceOf()
        {
            return instance;
        }

        /// <summary>
        /// The ticket subject is exposed as SubjectField, while projects and opportunities use
        /// NameField.
        /// </summary>
        public FieldConfig SubjectField { get; } = new FieldConfig("Subject");
        public FieldConfig TicketIdField { get; } = new FieldConfig("Ticket ID");
        public FieldConfig FirstNameField { get; } = new FieldConfig("First name");
        public FieldConfig LastNameField { get; } = new FieldConfig("Last name");
        public FieldConfig CompanyNameField { get; } = new FieldConfig("Company");
        public FieldConfig EmailAddressField { get; } = new FieldConfig("E-mail");
        public FieldConfig PhoneNumberField { get; } = new FieldConfig("Phone");
        public FieldConfig StatusField { get; } = new FieldConfig("Status");
        public FieldConfig CategoryField { get; } = new FieldConfig("Category");
        public FieldConfig AssignedToField { get; } = new FieldConfig("Assigned to");
        public FieldConfig RepliesField { get; } = new FieldConfig("Replies");
    }
}
