/*
 * Query input for the invoice list, covering filters, paging and sort. InvoiceMapperProfile copies
 * it into the service's collection parameter.
 */
namespace Jalnotec.Invoice.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class InvoiceCollectionParameter : BaseParameter
    {
        public string CustomerSequence { get; set; }

        public string InvoiceNumber { get; set; }

        public string OrderNumber { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public bool ShowOpenOnly { get; set; }

        public ICollection<string> StatusCollection { get; set; }

        public string InvoiceTotalOperator { get; set; }

        /// <summary>
        /// InvoiceMapperProfile maps this to CustomerPO on the service parameter.
        /// </summary>
        public string PoNumber { get; set; }

        public string Terms { get; set; }

        /// <summary>
        /// When set, this replaces Page in InvoiceMapperProfile. A request with CurrentPage 2 and
        /// Page 5 fetches page 2.
        /// </summary>
        [Obsolete]
        public int? CurrentPage { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
