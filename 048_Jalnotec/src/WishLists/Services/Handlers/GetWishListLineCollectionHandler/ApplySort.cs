/*
 * Orders the wish list line query by the requested sort, falling back to SortOrder and then the
 * product's ShortDescription.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Translation;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using System.Linq.Dynamic.Core;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineCollectionHandler
{
    [DependencyName(nameof(ApplySort))]
    public sealed class ApplySort : HandlerBase<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>
    {
        public override int Order => 730;

        public override GetWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListLineCollectionParameter parameter, GetWishListLineCollectionResult result)
        {
            // Only these six sort strings reach the string-based OrderBy of
            // System.Linq.Dynamic.Core. The check ignores case and passes the string on unchanged,
            // so "SortOrder DESC" sorts descending while "Price" gets the default order.
            if (parameter.Sort.EqualsIgnoreCase("CreatedOn DESC") 
                || parameter.Sort.EqualsIgnoreCase("CreatedOn") 
                || parameter.Sort.EqualsIgnoreCase("SortOrder DESC")
                || parameter.Sort.EqualsIgnoreCase("SortOrder")
                || parameter.Sort.EqualsIgnoreCase("Product.ShortDescription")
                || parameter.Sort.EqualsIgnoreCase("Product.ShortDescription DESC"))
            {
                result.WishListProductQuery = result.WishListProductQuery.OrderBy(parameter.Sort);
            }
            else
            {
                // Any sort outside the six, including an empty one, lands here. Lines with equal
                // SortOrder are then ordered by the product's ShortDescription.
                result.WishListProductQuery = result.WishListProductQuery.OrderBy(o => o.SortOrder).ThenBy(o => o.Product.ShortDescription);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
