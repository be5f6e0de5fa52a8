/*
 * Wraps a single ProductSubscriptionDto in a BaseModel-derived API model.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class ProductSubscriptionModel : BaseModel
    {
        public ProductSubscriptionDto ProductSubscription { get; set; }

    }
}
