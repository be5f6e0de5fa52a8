namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// The query of GET carts; the names are those of GetCartCollectionParameter, which the cart
    /// mapper profile copies them to.
    /// </summary>
    public class CartCollectionParameter : BaseParameter
    {
        public string Status { get; set; }

        public string OrderNumber { get; set; }

        public Guid? ShipToId { get; set; }

        public Guid? VmiLocationId { get; set; }

        public DateTimeOffset? FromDate { get; set; }

        public DateTimeOffset? ToDate { get; set; }

        public string OrderTotalOperator { get; set; }

        public decimal OrderTotal { get; set; }

        public string OrderSubtotalOperator { get; set; }

        public decimal OrderSubtotal { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
