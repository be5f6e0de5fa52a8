/*
 * Returns the base class's not-found result when the invoice history setting is off. When the
 * setting is on it returns null and leaves navigation unrestricted.
 */
namespace Jalnotec.Invoice.Spire
{
    using Jalnotec.Core.Spire;
    using Jalnotec.Invoice.SystemSettings;

    public sealed class InvoiceHistoryIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private InvoiceHistorySettings invoiceHistorySettings;

        public InvoiceHistoryIsEnabledNavigationFilter(InvoiceHistorySettings invoiceHistorySettings)
        {
            this.invoiceHistorySettings = invoiceHistorySettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (!this.invoiceHistorySettings.Enabled)
            {
                return this.NotFoundResult();
            }

            return null;
        }
    }
}
