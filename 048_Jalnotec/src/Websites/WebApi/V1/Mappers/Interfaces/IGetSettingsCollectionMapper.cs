/*
 * Types the settings-collection mapper: a route string becomes GetSettingsCollectionParameter, and
 * GetSettingsCollectionResult becomes SettingsCollectionModel. It declares no members of its own.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using System.Net.Http;

    public interface IGetSettingsCollectionMapper : IWebApiMapper<string, GetSettingsCollectionParameter, GetSettingsCollectionResult, SettingsCollectionModel>
    {
    }
}
