/*
 * Invoice history page type that a content creator can build. Its new-tab flag and custom URL are
 * kept in per-request values rather than ordinary properties.
 */
using Jalnotec.Common.Providers;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Invoice.Content
{
    public class InvoicesPage : InvoiceContentPage, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get { return "ma-invoice-history"; }
        }

        public override bool? OpenInNewTab
        {
            // Both overrides read and write per-request storage keyed by the property name, so the
            // preparer can set them for the current request.
            get { return this.GetPerRequestValue<bool?>(nameof(OpenInNewTab)); }
            set { this.SetPerRequestValue(nameof(OpenInNewTab), value); }
        }

        public override string CustomUrl
        {
            get { return this.GetPerRequestValue<string>(nameof(CustomUrl)); }
            set { this.SetPerRequestValue(nameof(CustomUrl), value); }
        }
    }
}
