/*
 * Binds the web API mapper to mobile content: a MobileContentParameter becomes a
 * GetMobileContentParameter for the service, and the GetMobileContentResult is returned as a
 * MobileContentModel.
 */
namespace Jalnotec.MobileApp.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.MobileApp.Services.Parameters;
    using Jalnotec.MobileApp.Services.Results;
    using Jalnotec.MobileApp.WebApi.V1.ApiModels;
    using System.Net.Http;

    public interface IGetMobileContentMapper : IWebApiMapper<MobileContentParameter, GetMobileContentParameter, GetMobileContentResult, MobileContentModel>
    {
    }
}
