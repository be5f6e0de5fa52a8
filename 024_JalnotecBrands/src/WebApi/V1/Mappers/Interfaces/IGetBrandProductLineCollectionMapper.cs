/*
 * Declares no members; it is IWebApiMapper closed over BrandProductLineCollectionParameter,
 * GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult and
 * BrandProductLineCollectionModel.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Core.Pipelines.GetResourceUris.Results;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Brands.WebApi.V1.Mappers.Interfaces
{
    public interface IGetBrandProductLineCollectionMapper : IWebApiMapper<BrandProductLineCollectionParameter, GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult, BrandProductLineCollectionModel>
    {
    }
}
