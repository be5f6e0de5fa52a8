/*
 * Wraps the order status mapping models in a list that starts empty rather than null.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    public class OrderStatusMappingCollectionModel : BaseModel
    {
        public ICollection<OrderStatusMappingModel> OrderStatusMappings { get; set; } = new List<OrderStatusMappingModel>();
    }
}
