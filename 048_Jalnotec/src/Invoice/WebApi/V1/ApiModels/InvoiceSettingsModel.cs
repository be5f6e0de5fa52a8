/*
 * Holds the invoice history lookback days and whether invoices are shown.
 */
namespace Jalnotec.Invoice.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class InvoiceSettingsModel : BaseModel
    {
        public int LookBackDays { get; set; }

        public bool ShowInvoices { get; set; }
    }
}
