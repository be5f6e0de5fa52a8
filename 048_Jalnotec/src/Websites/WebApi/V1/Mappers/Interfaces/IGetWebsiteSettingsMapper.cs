/*
 * Maps a route string to the shared GetSettingsParameter type rather than one of its own, and maps
 * GetWebsiteSettingsResult to WebsiteSettingsModel. It adds no members.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using System.Net.Http;

    public interface IGetWebsiteSettingsMapper : IWebApiMapper<string, GetSettingsParameter, GetWebsiteSettingsResult, WebsiteSettingsModel>
    {
    }
}
