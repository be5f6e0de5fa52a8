/*
 * Types the website mapper: a route string becomes GetWebsiteParameter, and GetWebsiteResult
 * becomes the WebsiteModel returned to the caller. It declares no members of its own.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using System.Linq;
    using System.Net.Http;

    public interface IGetWebsiteMapper : IWebApiMapper<string, GetWebsiteParameter, GetWebsiteResult, WebsiteModel>
    {
    }
}
