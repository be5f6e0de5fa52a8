/*
 * Pages the site-message query built earlier in the chain, or leaves it whole when no page size is
 * given, then hands on to the next handler.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    [System.Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override GetSiteMessageCollectionResult Execute(IUnitOfWork unitOfWork, GetSiteMessageCollectionParameter parameter, GetSiteMessageCollectionResult result)
        {
            // With no page size the query stays unpaged, and PageSize is set to int.MaxValue on
            // the shared parameter, so later handlers see a number instead of null.
            if (!parameter.PageSize.HasValue)
                parameter.PageSize = int.MaxValue;
            else
                result.SiteMessagesResultQuery = this.ApplyPaging<SiteMessageDto>(unitOfWork, parameter, result, result.SiteMessagesResultQuery.AsQueryable());
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
