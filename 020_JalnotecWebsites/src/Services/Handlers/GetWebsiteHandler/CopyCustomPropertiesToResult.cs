/*
 * As the website chain's step with the highest Order (1000), copies the custom properties of the
 * loaded Website entity onto the result. It passes null as the third argument and then continues
 * the chain.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("CopyCustomPropertiesToResult")]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        public override int Order => 1000;

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            HandlerBase.CopyCustomPropertiesToResult(result.Website, result, null);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
