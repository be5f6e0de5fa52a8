/*
 * Fixes IWebApiMapper to the product availability parameters, result and ProductAvailabilityModel.
 * The body is empty, so every member comes from IWebApiMapper.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces
{
    public interface IGetProductAvailabilityMapper : IWebApiMapper<ProductAvailabilityParameter, GetProductAvailabilityParameter, GetProductAvailabilityResult, ProductAvailabilityModel>
    {
    }
}
