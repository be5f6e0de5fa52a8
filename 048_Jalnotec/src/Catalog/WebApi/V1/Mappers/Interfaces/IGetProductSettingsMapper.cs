/*
 * Uses the core GetSettingsParameter rather than a catalog parameter, with the product settings
 * result and model. The interface adds no members.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces
{
    public interface IGetProductSettingsMapper : IWebApiMapper<string, GetSettingsParameter, GetProductSettingsResult, ProductSettingsModel>
    {
    }
}
