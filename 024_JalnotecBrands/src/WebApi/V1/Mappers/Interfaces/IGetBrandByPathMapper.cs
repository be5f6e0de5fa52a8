/*
 * Declares no members; it is IWebApiMapper whose first type argument is a plain string, ending in
 * BrandModel.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Brands.WebApi.V1.ApiModels;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Brands.WebApi.V1.Mappers.Interfaces
{
    public interface IGetBrandByPathMapper : IWebApiMapper<string, GetBrandByPathParameter, GetBrandByPathResult, BrandModel>
    {
    }
}
