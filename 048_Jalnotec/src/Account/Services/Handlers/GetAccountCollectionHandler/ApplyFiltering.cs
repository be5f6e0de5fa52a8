/*
 * Narrows the user-profile query built earlier in the chain by bill-to membership, search text,
 * the caller's own id, a requested id and a list of user names. Which filters apply depends on
 * CanViewUsers and Salesperson, both set by the collection ValidateContext handler. The bill-to
 * filter also reads BillTo, which GetBillTo sets.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        public override int Order => 800;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            // Only a salesperson asking for one specific profile id skips the bill-to restriction;
            // every other request keeps just the users linked to result.BillTo.
            if (result.Salesperson == null || !parameter.UserProfileId.HasValue)
            {
                result.UserProfileQuery = result.UserProfileQuery.Where(o => o.Customers.Any(p => p.Id == result.BillTo.Id));
            }

            if (!parameter.SearchText.IsBlank())
            {
                // Matches against "First Last UserName" in lower case, so a search for "ann sm"
                // finds a profile with FirstName Ann and LastName Smith.
                result.UserProfileQuery = result.UserProfileQuery.Where(p => (p.FirstName + " " + p.LastName + " " + p.UserName).ToLower().Contains(parameter.SearchText.ToLower()));
            }

            if (!result.CanViewUsers)
            {
                // Without view rights the query is cut to the caller's own profile and the handler
                // returns early, so the UserProfileId and UserNames filters below are never
                // applied.
                var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
                result.UserProfileQuery = result.UserProfileQuery.Where(o => o.Id == userProfileDto.Id);

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (parameter.UserProfileId.HasValue)
            {
                result.UserProfileQuery = result.UserProfileQuery.Where(o => o.Id == parameter.UserProfileId.Value);
            }

            if (!parameter.UserNames.IsNullOrEmpty())
            {
                result.UserProfileQuery = result.UserProfileQuery.WhereContains(o => o.UserName, parameter.UserNames);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
