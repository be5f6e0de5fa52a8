/*
 * Holds one page of order models with its pagination data; both start as empty instances rather
 * than null.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    public class OrderCollectionModel : BaseModel
    {
        public ICollection<OrderModel> Orders { get; set; } = new List<OrderModel>();
        public PaginationModel Pagination { get; set; } = new PaginationModel();

        [System.Obsolete("Use OrderSettings.ShowWebOrderNumber instead.")]
        public bool ShowErpOrderNumber { get; set; }
    }
}
