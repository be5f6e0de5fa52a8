/*
 * Loads the current website entity, by the id in the site context, onto the result as the first
 * step (Order 500) of the website chain. Later handlers such as CopyCustomPropertiesToResult read
 * it from result.Website.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteHandler
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetWebsite")]
    public sealed class GetWebsite : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        public override int Order => 500;

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            // FirstOrDefault leaves Website null when no row has that id.
            result.Website = unitOfWork.GetRepository<Website>().GetTable().FirstOrDefault(o => o.Id == SiteContext.Current.WebsiteDto.Id);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
