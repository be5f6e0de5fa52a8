/*
 * Orders the wish list query of a collection request by one of three fixed sort choices, then
 * hands the request to the next handler in the chain. Requests naming a single wish list by id
 * pass through unsorted.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(ApplySort))]
    public sealed class ApplySort : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 730;
            }
        }

        public override GetWishListCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetWishListCollectionParameter parameter,
            GetWishListCollectionResult result)
        {
            if (parameter.WishListId.HasValue)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Sort is matched by exact, case-sensitive string equality, so "modifiedon desc" or an
            // extra space falls through to the default.
            if (parameter.Sort == "ModifiedOn DESC")
            {
                result.WishListQuery = result.WishListQuery.OrderByDescending(o => o.ModifiedOn);
            }
            else if (parameter.Sort == "Name DESC")
            {
                result.WishListQuery = result.WishListQuery.OrderByDescending(o => o.Name);
            }
            else
            {
                // Any other value, including null or empty, sorts by name ascending; for example
                // "ModifiedOn ASC" gives name order.
                result.WishListQuery = result.WishListQuery.OrderBy(o => o.Name);
            }

            // Only the query changes here, and the next handler runs whichever branch was taken.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
