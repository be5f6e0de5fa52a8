/*
 * Pairs one invoice history line with its matched catalog product. GetLines leaves ProductDto null
 * when the line has no ERP number or no product matches.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Invoice.Services.Results
{
    public class GetInvoiceLineResult : ResultBase
    {
        public InvoiceHistoryLine InvoiceHistoryLine { get; set; }

        public ProductDto ProductDto { get; set; }
    }
}
