/*
 * Input to GetInvoice: the invoice number to fetch, whether to load lines, and an optional
 * InvoiceHistory. When set, GetSettings copies that history onto the result so the real-time fetch
 * is skipped.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Invoice.Services.Parameters
{
    public class GetInvoiceParameter : ParameterBase
    {
        public GetInvoiceParameter(string invoiceNumber)
        {
            this.InvoiceNumber = invoiceNumber;
        }

        public string InvoiceNumber { get; set; }

        public bool GetInvoiceLines { get; set; }

        public InvoiceHistory InvoiceHistory { get; set; }
    }
}
