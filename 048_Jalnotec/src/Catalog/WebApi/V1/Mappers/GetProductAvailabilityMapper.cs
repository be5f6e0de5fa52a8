/*
 * Maps a product availability request through the object mapper into the service parameter, and
 * returns only the availability value from the service result.
 */
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetProductAvailabilityMapper : IGetProductAvailabilityMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public GetProductAvailabilityMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual GetProductAvailabilityParameter MapParameter(ProductAvailabilityParameter apiParameter, HttpRequestMessage request)
        {
            // All copying is left to the object mapper's configuration for these two types;
            // nothing is added or checked here.
            return this.ObjectToObjectMapper.Map<ProductAvailabilityParameter, GetProductAvailabilityParameter>(apiParameter);
        }

        public virtual ProductAvailabilityModel MapResult(GetProductAvailabilityResult serviceResult, HttpRequestMessage request)
        {
            // Only Availability is copied, and any other data on the service result is dropped.
            return new ProductAvailabilityModel
            {
                Availability = serviceResult.Availability
            };
        }
    }
}
