/*
 * Orders the wish list query as one step of the get-wish-list-collection handler chain, skipping
 * this when a single wish list id is requested. Only the exact sort strings "ModifiedOn DESC" and
 * "Name DESC" are recognised; any other value, including null, sorts by name ascending.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;

    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        public override int Order => 730;

        public override GetWishListCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetWishListCollectionParameter parameter,
            GetWishListCollectionResult result)
        {
            // With an id present the query passes on unordered.
            if (parameter.WishListId.HasValue)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The == comparison is case-sensitive, so "modifiedon desc" falls through to the
            // name-ascending default.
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
                result.WishListQuery = result.WishListQuery.OrderBy(o => o.Name);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
