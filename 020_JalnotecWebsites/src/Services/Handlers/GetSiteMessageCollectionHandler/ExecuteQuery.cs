/*
 * Runs the projected site-message query and stores the resulting list. At Order 1000 it runs after
 * the projection is built at 700.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using System.Linq;

namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        public override int Order => 1000;

        public override GetSiteMessageCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetSiteMessageCollectionParameter parameter,
          GetSiteMessageCollectionResult result)
        {
            // The deferred query built earlier executes here. In the base-message branch, the
            // in-memory concatenation is also evaluated at this point.
            result.SiteMessages = result.SiteMessagesResultQuery.ToList();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
