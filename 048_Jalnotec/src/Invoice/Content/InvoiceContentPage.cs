/*
 * Abstract base for invoice pages, so filters can target both invoice page types at once.
 */
using Jalnotec.ContentLibrary.Pages;

namespace Jalnotec.Invoice.Content
{
    public abstract class InvoiceContentPage : AuthenticatedContentPage
    {
    }
}
