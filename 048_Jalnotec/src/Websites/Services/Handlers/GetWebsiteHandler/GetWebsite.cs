/*
 * Handler in the GetWebsite chain that loads the website row for the current site context into
 * result.Website and continues the chain.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteHandler
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetWebsite")]
    public sealed class GetWebsite : HandlerBase<GetWebsiteParameter, GetWebsiteResult>
    {
        public override int Order
        {
            get { return 500; }
        }

        public override GetWebsiteResult Execute(IUnitOfWork unitOfWork, GetWebsiteParameter parameter, GetWebsiteResult result)
        {
            // FirstOrDefault leaves result.Website null when no row has the current website id;
            // CopyCustomPropertiesToResult, with Order 1000, reads this value.
            result.Website = unitOfWork.GetRepository<Data.Entities.Website>().GetTable().FirstOrDefault(o => o.Id == SiteContext.Current.WebsiteDto.Id);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
