/*
 * Handler in the GetWebsite chain that copies the loaded website's custom properties onto the
 * result and then continues the chain.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("CopyCustomPropertiesToResult")]
    public sealed class CopyCustomPropertiesToResult : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        public override int Order
        {
            get { return 1000; }
        }

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            // It reads result.Website, which the GetWebsite handler sets with Order 500; this
            // handler's Order of 1000 is the highest in this chain.
            HandlerBase.CopyCustomPropertiesToResult(result.Website, result);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
