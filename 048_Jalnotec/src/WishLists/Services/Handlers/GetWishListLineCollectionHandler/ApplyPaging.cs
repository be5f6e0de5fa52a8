/*
 * Hands the line query to the inherited ApplyPaging helper, keeps what it returns, then continues
 * the chain. Its Order of 770 is above ApplySort's 730 and ApplyFiltering's 700.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineCollectionHandler
{
    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>
    {
        public override int Order => 770;

        public override GetWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListLineCollectionParameter parameter, GetWishListLineCollectionResult result)
        {
            // The query is replaced, not executed, so later handlers work on the returned query.
            result.WishListProductQuery = ApplyPaging(unitOfWork, parameter, result, result.WishListProductQuery);
            
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
