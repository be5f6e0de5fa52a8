/*
 * Declares a single lookup that turns a GetWebsiteParameter into a GetWebsiteResult.
 */
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Context.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Context.Services
{
    public interface IWebsiteService : IDependency
    {
        GetWebsiteResult GetWebsite(GetWebsiteParameter parameter);
    }
}
