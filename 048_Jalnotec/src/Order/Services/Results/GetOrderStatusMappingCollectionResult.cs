/*
 * Paged list of order status mappings; the collection starts empty, so callers can enumerate it
 * without a null check.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Order.Services.Results
{
    public class GetOrderStatusMappingCollectionResult : PagingResultBase
    {
        public ICollection<OrderStatusMapping> OrderStatusMappings { get; set; } = new List<OrderStatusMapping>();
    }
}
