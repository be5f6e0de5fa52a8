/*
 * Content widget whose allowed parent is the invoice history page.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Invoice.Content
{
    [AllowedParents(new[] { typeof(InvoicesPage) })]
    public class InvoicesView : ContentWidget
    {
    }
}
