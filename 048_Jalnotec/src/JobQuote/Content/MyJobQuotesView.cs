/*
 * Empty content widget that may be placed only on MyJobQuotesPage.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.JobQuote.Content
{
    [AllowedParents(typeof(MyJobQuotesPage))]
    public class MyJobQuotesView : ContentWidget
    {
    }
}
