/*
 * Query options for listing carts awaiting approval: filters for ship-to, order number, date range
 * and order total with an operator string, plus paging and sort, copied onto the cart collection
 * parameter by GetOrderApprovalCollectionMapper.
 */
using System;

namespace Jalnotec.OrderApproval.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class OrderApprovalCollectionParameter : BaseParameter
    {
        public Guid? ShipToId { get; set; }
        public string OrderNumber { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public string OrderTotalOperator { get; set; }
        public decimal OrderTotal { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; }
        public string Sort { get; set; }
    }
}
