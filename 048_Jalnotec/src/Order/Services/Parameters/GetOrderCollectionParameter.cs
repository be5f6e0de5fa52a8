namespace Jalnotec.Order.Services.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Filters for a page of the current bill-to's orders. CustomerSequence "-1" means every
    /// ship-to; OrderTotalOperator is "Greater Than", "Less Than" or "Equal To".
    /// </summary>
    public class GetOrderCollectionParameter : PagingParameterBase
    {
        public string OrderNumber { get; set; }

        public string CustomerPO { get; set; }

        public string PoNumber { get; set; }

        public string Search { get; set; }

        public ICollection<string> StatusCollection { get; set; }

        public string CustomerSequence { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public string OrderTotalOperator { get; set; }

        public decimal OrderTotal { get; set; }

        public string ProductErpNumber { get; set; }

        public bool VmiOrdersOnly { get; set; }

        public Guid? VmiLocationId { get; set; }

        public Guid? VmiBinId { get; set; }

        public bool ShowMyOrders { get; set; }

        public bool GetOrderLines { get; set; }
    }
}
