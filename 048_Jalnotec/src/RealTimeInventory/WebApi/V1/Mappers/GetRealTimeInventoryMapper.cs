/*
 * Translates between the product inventory API types and the service layer. MapParameter copies
 * the request body into a GetInventoryParameter. It also reads the expand query string to decide
 * whether warehouse detail is wanted. MapResult turns the service's per-product dictionary into a
 * list of DTOs and adds the endpoint's self link.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.RealTimeInventory.Services.Parameters;
using Jalnotec.RealTimeInventory.Services.Results;
using Jalnotec.RealTimeInventory.WebApi.V1.ApiModels;
using Jalnotec.RealTimeInventory.WebApi.V1.Mappers.Interfaces;
using System.Linq;
using System.Net.Http;
using IUrlHelper = Jalnotec.Core.WebApi.Interfaces.IUrlHelper;

namespace Jalnotec.RealTimeInventory.WebApi.V1.Mappers
{
    public class GetRealTimeInventoryMapper : IGetRealTimeInventoryMapper
    {
        protected readonly IUrlHelper UrlHelper;

        public GetRealTimeInventoryMapper(IUrlHelper urlHelper)
        {
            this.UrlHelper = urlHelper;
        }

        public virtual GetRealTimeInventoryParameter MapParameter(RealTimeInventoryParameter apiParameter, HttpRequestMessage request)
        {
            // The expand value is lowercased and split on commas, so ?expand=Warehouses,other
            // yields "warehouses" and "other", which turns GetWarehouses on. A missing expand
            // gives an empty array, which leaves GetWarehouses off.
            var expands = request.GetQueryString("expand")?.ToLower().Split(',') ?? System.Array.Empty<string>();
            return new GetRealTimeInventoryParameter
            {
                GetInventoryParameter = new GetInventoryParameter
                {
                    ProductIds = apiParameter.ProductIds.ToList(),
                    IncludeAlternateInventory = apiParameter.IncludeAlternateInventory,
                    Properties = apiParameter.Properties,
                    GetWarehouses = expands.Contains("warehouses"),
                    Configurations = apiParameter.Configurations
                }
            };
        }

        public virtual RealTimeInventoryModel MapResult(GetRealTimeInventoryResult serviceResult, HttpRequestMessage request)
        {
            var realTimeInventoryResult = new RealTimeInventoryModel
            {
                RealTimeInventoryResults = new System.Collections.ObjectModel.Collection<ProductInventoryDto>()
            };

            // Each dictionary entry becomes one DTO, built from the entry's value with the entry's
            // key set as ProductId. Output order follows the dictionary's enumeration order, and
            // an empty result yields an empty list rather than null.
            foreach (var productInventory in serviceResult.RealTimeInventoryResults)
            {
                var productInventoryDto = new ProductInventoryDto(productInventory.Value)
                {
                    ProductId = productInventory.Key
                };

                realTimeInventoryResult.RealTimeInventoryResults.Add(productInventoryDto);
            }

            realTimeInventoryResult.Uri = this.UrlHelper.Link("RealTimeInventoryV1", null, request);

            return realTimeInventoryResult;
        }
    }
}
