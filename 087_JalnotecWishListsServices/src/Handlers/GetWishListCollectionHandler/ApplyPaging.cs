/*
 * Passes a wish list collection request along a handler chain. Unless a single wish list id is
 * given, it replaces the result's query with the one returned by ApplyPaging.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        public override int Order
        {
            get
            {
                // Order value 770 is higher than ApplySort's 730.
                return 770;
            }
        }
        
        public override GetWishListCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetWishListCollectionParameter parameter,
            GetWishListCollectionResult result)
        {
            // A request for one wish list by id leaves the query untouched and goes straight to
            // the next handler.
            if (parameter.WishListId.HasValue)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The returned query replaces the stored one, so later handlers see the paged query.
            result.WishListQuery = this.ApplyPaging(unitOfWork, parameter, result, result.WishListQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

}
