/*
 * Restricts the user-profile query to users whose names the authentication service returns for the
 * requested roles, and removes the names it returns for the excluded roles. When neither list has
 * entries, the query passes through untouched.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    [DependencyName("ApplyFilteringByRoles")]
    public sealed class ApplyFilteringByRoles : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        /// <summary>
        /// Resolved only when at least one of the two role lists has entries.
        /// </summary>
        private readonly Lazy<IAuthenticationService> authenticationService;

        public ApplyFilteringByRoles(Lazy<IAuthenticationService> authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override int Order => 850;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            if (parameter.Roles.IsNullOrEmpty() && parameter.ExcludeRoles.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!parameter.Roles.IsNullOrEmpty())
            {
                // ToArray fetches the names once before the filter is built; if the service
                // returns none, no profile passes this filter.
                var userNames = this.authenticationService.Value.GetAllUsersWithRoles(parameter.Roles).ToArray();
                result.UserProfileQuery = result.UserProfileQuery.Where(o => userNames.Contains(o.UserName));
            }

            // Both filters can apply together; a user named by both lists is dropped, because the
            // exclusion runs on the already included set.
            if (!parameter.ExcludeRoles.IsNullOrEmpty())
            {
                var userNames = this.authenticationService.Value.GetAllUsersWithRoles(parameter.ExcludeRoles).ToArray();
                result.UserProfileQuery = result.UserProfileQuery.Where(o => !userNames.Contains(o.UserName));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
