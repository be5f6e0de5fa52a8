namespace Jalnotec.Cart.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Filters for a page of carts (saved orders, orders awaiting approval); a null filter is not
    /// applied. The two operators are "Greater Than", "Less Than" or "Equal To".
    /// </summary>
    public class GetCartCollectionParameter : PagingParameterBase
    {
        public string Status { get; set; }

        public string OrderNumber { get; set; }

        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public Guid? VmiLocationId { get; set; }

        public DateTimeOffset? FromDate { get; set; }

        public DateTimeOffset? ToDate { get; set; }

        public string OrderTotalOperator { get; set; }

        public decimal OrderTotal { get; set; }

        public string OrderSubtotalOperator { get; set; }

        public decimal OrderSubtotal { get; set; }
    }
}
