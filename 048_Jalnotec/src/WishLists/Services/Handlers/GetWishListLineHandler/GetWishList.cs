/*
 * Loads the wish list that a single-line request refers to and stores it on the result for
 * CreateGetWishListLineResult (Order 600). A wish list result supplied on the parameter is reused
 * as it is. Otherwise the wish list service is called with hidden products included, the caller's
 * ExcludeListLines flag and the requested line id as the only entry of WishListLineIds. A
 * non-success result, whether reused or freshly loaded, ends the chain with its sub code and
 * message.
 */
namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineHandler
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(GetWishList))]
    public sealed class GetWishList : HandlerBase<GetWishListLineParameter, GetWishListLineResult>
    {
        private readonly IWishListService wishListService;

        public GetWishList(IWishListService wishListService)
        {
            this.wishListService = wishListService;
        }

        public override int Order =>
            500;

        public override GetWishListLineResult Execute(IUnitOfWork unitOfWork, GetWishListLineParameter parameter, GetWishListLineResult result)
        {
            var wishListLineIds = new List<Guid>
            {
                parameter.WishListLineId,
            };

            // The ?? skips the service call entirely when the caller already holds the list, so a
            // reused result is not reloaded with these filters.
            result.GetWishListResult = parameter.GetWishListResult ?? this.wishListService.GetWishList(new GetWishListParameter
            {
                WishListId = parameter.WishListId,
                GetHiddenProducts = true,
                ExcludeListLines = parameter.ExcludeListLines,
                WishListLineIds = wishListLineIds,
            });
            if (result.GetWishListResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, result.GetWishListResult.SubCode, result.GetWishListResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
