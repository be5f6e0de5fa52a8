/*
 * Carries the filter, sort and paging values for an order collection query. OrderMapperProfile
 * copies it into the service-layer GetOrderCollectionParameter and renames PoNumber to CustomerPO.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    public class OrderCollectionParameter : BaseParameter
    {
        public string OrderNumber { get; set; }

        public string PoNumber { get; set; }

        public string Search { get; set; }

        public ICollection<string> Status { get; set; }

        public string CustomerSequence { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }
        
        public string OrderTotalOperator { get; set; }

        /// <summary>
        /// This is non-nullable, so it is 0 when the request leaves it out.
        /// </summary>
        public decimal OrderTotal { get; set; }

        public string ProductErpNumber { get; set; }
        
        /// <summary>
        /// When this has a value it overrides Page, because the mapper profile uses CurrentPage ??
        /// Page.
        /// </summary>
        [Obsolete]
        public int? CurrentPage { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }

        public bool VmiOrdersOnly { get; set; }

        public Guid? VmiLocationId { get; set; }

        public Guid? VmiBinId { get; set; }

        public bool ShowMyOrders { get; set; }
    }
}
