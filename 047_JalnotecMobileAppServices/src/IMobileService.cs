/*
 * Declares the mobile service: app settings through the shared settings-service interface, plus
 * one call that returns page content for a request.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.MobileApp.Services.Parameters;
using Jalnotec.MobileApp.Services.Results;

namespace Jalnotec.MobileApp.Services
{
    [DependencyInterceptable]
    public interface IMobileService : IDependency, ISettingsService<GetMobileAppSettingsResult>
    {
        GetMobileContentResult GetMobileContent(GetMobileContentParameter parameter);
    }
}
