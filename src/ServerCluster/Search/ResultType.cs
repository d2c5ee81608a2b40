/*
 * Enumerates search result kinds. None comes first, so default(ResultType) is None. The values are
 * positional, so inserting a member shifts every later number.
 */
namespace PELDEBEX.ServerCluster.Search
{
    public enum ResultType
    {
        None,
        Category,
        Company,
        Contact,
        Project,
        Emails,
        MailMerges,
        TemporaryContacts,
        TimeCards,
        Users,
        Notes,
        Tasks,
        Templates,
        Opportunities,
        Activity,
        Files,
        Forms,
        Invoices,
        FormOther,
        Tickets,
        BillingItem
    }
}
