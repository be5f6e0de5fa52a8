/*
 * Filter for invoice pages that reads the invoice history setting each time it runs. When invoice
 * history is off, it returns the base class's not-enabled result; when it is on, it returns null.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Invoice.SystemSettings;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Invoice.Content
{
    public class InvoiceIsEnabledFilter : IsEnabledFilter<InvoiceContentPage>
    {
        protected readonly InvoiceHistorySettings InvoiceHistorySettings;

        public InvoiceIsEnabledFilter(
            WebFramework.Mvc.IActionResultFactory actionResultFactory,
            IUnitOfWorkFactory unitOfWorkFactory,
            InvoiceHistorySettings invoiceHistorySettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            // The settings object is kept, not its value, so Enabled is read again on every
            // Execute.
            this.InvoiceHistorySettings = invoiceHistorySettings;
        }

        public override FilterResult Execute(InvoiceContentPage page)
        {
            if (!this.InvoiceHistorySettings.Enabled)
            {
                return this.NotEnabledResult();
            }

            // Null means this filter imposes no result on the page.
            return null;
        }
    }
}
