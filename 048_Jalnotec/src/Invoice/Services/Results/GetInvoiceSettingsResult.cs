/*
 * Returns the look-back day count and whether invoices are shown. ShowInvoices stays false when no
 * user profile exists.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Invoice.Services.Results
{
    public class GetInvoiceSettingsResult : ResultBase
    {
        public int LookBackDays { get; set; }

        public bool ShowInvoices { get; set; }
    }
}
