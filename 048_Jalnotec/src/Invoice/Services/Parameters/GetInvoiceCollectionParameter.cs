/*
 * Carries the filters for a paged invoice search: customer sequence, invoice, order and PO
 * numbers, a date range, statuses, an open-only flag and whether to load lines.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Invoice.Services.Parameters
{
    public class GetInvoiceCollectionParameter : PagingParameterBase
    {
        public string CustomerSequence { get; set; }

        public string InvoiceNumber { get; set; }

        public string OrderNumber { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, so callers can add statuses directly.
        /// </summary>
        public ICollection<string> StatusCollection { get; set; } = new List<string>();

        public bool ShowOpenOnly { get; set; }

        public string CustomerPO { get; set; }

        public bool GetInvoiceLines { get; set; }
    }
}
