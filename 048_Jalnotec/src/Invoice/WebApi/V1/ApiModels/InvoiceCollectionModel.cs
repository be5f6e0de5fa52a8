/*
 * Response body for one page of invoices.
 */
namespace Jalnotec.Invoice.WebApi.V1.ApiModels
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class InvoiceCollectionModel : BaseModel
    {
        /// <summary>
        /// Starts with an empty list and a new pagination model, so neither is null before the
        /// caller fills them.
        /// </summary>
        public InvoiceCollectionModel()
        {
            this.Invoices = new List<InvoiceModel>();
            this.Pagination = new PaginationModel();
        }

        public ICollection<InvoiceModel> Invoices { get; set; }

        public PaginationModel Pagination { get; set; }

        [Obsolete("Use OrderSettings.ShowWebOrderNumber instead.", false)]
        public bool ShowErpOrderNumber { get; set; }
    }
}
