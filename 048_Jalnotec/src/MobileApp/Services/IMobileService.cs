/*
 * Declares one mobile content lookup as a parameter-to-result call, plus settings access inherited
 * from ISettingsService and typed to GetMobileAppSettingsResult.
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
