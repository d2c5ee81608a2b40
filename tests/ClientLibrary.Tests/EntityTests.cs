/*
 * Checks the naming and display helpers: entity names in singular, plural and lower case, and
 * attribute captions. Captions come from entity names, the language table, per-module field
 * settings and registered custom fields. It also covers result-type names in both directions,
 * entity icons and value formatting by DataType. Tests that change shared state, the thread
 * culture or the ticket field config, put it back in finally blocks so later tests see the
 * defaults.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Globalization;
using System.Threading;
using PELDEBEX.Client.Config;
using PELDEBEX.Library.ClientLibrary;
using PELDEBEX.Library.SearchIndex;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Search;
using Xunit;

namespace ClientLibrary.Tests
{
    public class EntityTests
    {
        [Fact]
        public void GetEntityNameGivesSingularPluralAndLowerCase()
        {
            Assert.Equal("Company", Entity.GetEntityName(EntityType.Company));
            Assert.Equal("Companies", Entity.GetEntityName(EntityType.Company, false));
            // The second false gives the plural and the third gives lower case. A type given by
            // name also pluralizes, and an unknown name comes back unchanged.
            Assert.Equal("categories", Entity.GetEntityName(EntityType.Category, false, false));
            Assert.Equal("Tasks", Entity.GetEntityName("Task", false));
            Assert.Equal("Widget", Entity.GetEntityName("Widget"));
        }

        [Fact]
        public void GetAttributeNameReadsEntityNamesThenTheLanguageTable()
        {
            Assert.Equal("Contact", Entity.GetAttributeName("Contact"));
            Assert.Equal("Opportunity", Entity.GetAttributeName("Opportunity"));
            // A name that is not an entity is looked up in the language table, so "FirstName"
            // becomes "First name"; a name found in neither comes back as given.
            Assert.Equal("First name", Entity.GetAttributeName("FirstName"));
            Assert.Equal("Foo", Entity.GetAttributeName("Foo"));
        }

        [Fact]
        public void ResultTypeNamesAndBack()
        {
            Assert.Equal("E-mails", Entity.GetResultTypePluralName(ResultType.Emails));
            Assert.Equal("opportunities", Entity.GetResultTypePluralNameLower(ResultType.Opportunities));
            // None has no plural name and yields null. The reverse lookup matches the lower-case
            // plural "time cards" and gives None for text it cannot match.
            Assert.Null(Entity.GetResultTypePluralName(ResultType.None));
            Assert.Equal(ResultType.TimeCards, Entity.GetResultType("time cards"));
            Assert.Equal(ResultType.None, Entity.GetResultType("nothing"));
        }

        [Fact]
        public void GetEntityImageHasIconsForFourTypes()
        {
            foreach (EntityType type in new EntityType[] { EntityType.Company, EntityType.Contact, EntityType.Category, EntityType.Project })
                Assert.Equal(new Size(16, 16), Entity.GetEntityImage(type).Size);
            // Only the four types above are expected to have a 16 by 16 image; User gets null.
            Assert.Null(Entity.GetEntityImage(EntityType.User));
        }

        [Fact]
        public void GetValueShowsEachDataType()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Date, time and number text depend on the current culture, so en-US fixes the
            // expected strings.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                DateTime date = new DateTime(2026, 3, 4, 5, 6, 0);
                Assert.Equal("Yes", CustomField.GetValue(new Meta { DataType = DataType.Boolean }, true));
                Assert.Equal("No", CustomField.GetValue(new Meta { DataType = DataType.Boolean }, false));
                // SqlDateTime.MinValue stands for no value and shows "(none)" for both Date and
                // DateTime.
                Assert.Equal("(none)", CustomField.GetValue(new Meta { DataType = DataType.Date }, SqlDateTime.MinValue.Value));
                Assert.Equal("(none)", CustomField.GetValue(new Meta { DataType = DataType.DateTime }, SqlDateTime.MinValue.Value));
                Assert.Equal("3/4/2026", CustomField.GetValue(new Meta { DataType = DataType.Date }, date));
                Assert.Equal("5:06 AM", CustomField.GetValue(new Meta { DataType = DataType.Time }, date));
                Assert.Equal("3/4/2026 5:06 AM", CustomField.GetValue(new Meta { DataType = DataType.UTCDateTime }, date));
                // Money shows no decimals and uses a group separator, so 1234.5 rounds to "1,235".
                Assert.Equal("1,235", CustomField.GetValue(new Meta { DataType = DataType.Money }, 1234.5));
                // Multi-code values are sorted before joining with ", ", so { "b", "a" } shows "a,
                // b".
                Assert.Equal("a, b", CustomField.GetValue(new Meta { DataType = DataType.MultiCodeTable }, new string[] { "b", "a" }));
                Assert.Equal("text", CustomField.GetValue(new Meta { DataType = DataType.String }, "text"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TicketCaptionFollowsTheFieldSettings()
        {
            // InstanceOf returns the shared ticket config, so caption and visibility changes would
            // leak into other tests without the finally block.
            FieldConfig field = TicketFieldsConfig.InstanceOf().TicketIdField;
            Assert.Equal("Ticket ID", Entity.GetAttributeName(ResultType.Tickets, "TicketID"));
            try
            {
                field.Caption = "Case";
                Assert.Equal("Case", Entity.GetAttributeName(ResultType.Tickets, "TicketID"));
                field.IsVisible = false;
                // A field that is not visible gives null rather than falling back to its name.
                Assert.Null(Entity.GetAttributeName(ResultType.Tickets, "TicketID"));
            }
            finally
            {
                field.Caption = "Ticket ID";
                field.IsVisible = true;
            }
        }

        [Fact]
        public void EachModuleHasItsCaptions()
        {
            Assert.Equal("Number", Entity.GetAttributeName(ResultType.Invoices, "Number"));
            // Each module maps its own field names; for Opportunities "CustomField3" reads "Custom
            // field 3".
            Assert.Equal("Custom field 3", Entity.GetAttributeName(ResultType.Opportunities, "CustomField3"));
            Assert.Equal("Subject", Entity.GetAttributeName(ResultType.Tasks, "Subject"));
            Assert.Equal("Due date", Entity.GetAttributeName(ResultType.Project, "DueDate"));
        }

        [Fact]
        public void CustomFieldCaptionBelongsToItsResultType()
        {
            // Registering "Shoe size" for Contact makes "CFShoesize" a Contact caption only; under
            // Company the column name comes back unchanged.
            IndexLib.AddCustomField(ResultType.Contact, "Shoe size");
            Assert.Equal("Shoe size", Entity.GetAttributeName(ResultType.Contact, "CFShoesize"));
            Assert.Equal("CFShoesize", Entity.GetAttributeName(ResultType.Company, "CFShoesize"));
        }

        [Fact]
        public void FieldsWithoutASettingFallThroughToTheLanguageTable()
        {
            // Tasks and Tickets have no setting for these names, so the captions come from the
            // language table.
            Assert.Equal("First name", Entity.GetAttributeName(ResultType.Tasks, "FirstName"));
            Assert.Equal("Company", Entity.GetAttributeName(ResultType.Tickets, "Company"));
        }

        [Fact]
        public void FieldNameCaptionTakesTheGivenOrTheFieldsCaption()
        {
            // Without a caption argument the field's own caption is used; a given caption wins and
            // is also what ToString returns.
            Assert.Equal("Total", new FieldNameCaption(ResultType.Invoices, "Total").Caption);
            FieldNameCaption caption = new FieldNameCaption(ResultType.Invoices, "Total", "Sum");
            Assert.Equal("Sum", caption.Caption);
            Assert.Equal("Sum", caption.ToString());
        }
    }
}
