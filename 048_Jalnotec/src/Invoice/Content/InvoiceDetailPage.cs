/*
 * Invoice detail page type that a content creator can build, with its own default CSS class.
 */
using Jalnotec.Common.Providers;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Invoice.Content
{
    public class InvoiceDetailPage : InvoiceContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get { return "ma-invoice-details"; }
        }
    }
}
