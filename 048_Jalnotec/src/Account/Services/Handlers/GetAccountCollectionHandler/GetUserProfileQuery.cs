/*
 * Starts the account listing's query over all UserProfile rows, with their CustomProperties
 * included, and stores it on result.UserProfileQuery for the filtering and sorting handlers that
 * follow.
 */
using Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    [DependencyName("GetUserProfileQuery")]
    public sealed class GetUserProfileQuery : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        public override int Order => 700;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            // This only builds the query and limits no rows yet; ApplyFiltering,
            // ApplyFilteringByRoles and ApplySort add to it later.
            result.UserProfileQuery = unitOfWork.GetRepository<UserProfile>().GetTable()
                .Include(o => o.CustomProperties);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
