/*
 * Creatable page type for the job quote list, with no behaviour of its own.
 */
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.JobQuote.Content
{
    public class MyJobQuotesPage : JobQuotePage, ICreatableContent
    {
        public MyJobQuotesPage()
        {
        }
    }
}
