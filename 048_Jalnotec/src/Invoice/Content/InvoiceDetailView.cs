/*
 * Content widget whose allowed parent is the invoice detail page.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Invoice.Content
{
    [AllowedParents(new[] { typeof(InvoiceDetailPage) })]
    public class InvoiceDetailView : ContentWidget
    {
    }
}
