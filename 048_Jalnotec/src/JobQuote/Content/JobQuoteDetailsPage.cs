/*
 * Creatable job quote details page whose default CSS class is ma-job-quotes.
 */
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.JobQuote.Content
{
    public class JobQuoteDetailsPage : JobQuotePage, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-job-quotes";
    }
}
