/*
 * Loads a wish list together with the lines named for removal. It keeps both the full service
 * result and the matching line entities for RemoveWishListLineCollection (Order 600). The service
 * is asked to include hidden products, so hidden lines can be selected as well. A failed load ends
 * the chain with the service's sub code and message.
 */
namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListLineCollectionHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(GetWishList))]
    public sealed class GetWishList : HandlerBase<RemoveWishListLineCollectionParameter, RemoveWishListLineCollectionResult>
    {
        private readonly IWishListService wishListService;

        public GetWishList(IWishListService wishListService)
        {
            this.wishListService = wishListService;
        }

        public override int Order =>
            500;

        public override RemoveWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, RemoveWishListLineCollectionParameter parameter, RemoveWishListLineCollectionResult result)
        {
            var getWishListResult = this.wishListService.GetWishList(new GetWishListParameter
            {
                WishListId = parameter.WishListId,
                WishListLineIds = parameter.WishListLineIds,
                GetHiddenProducts = true,
            });

            if (getWishListResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
            }

            result.GetWishListResult = getWishListResult;
            // The Where keeps only loaded lines whose LineId is in WishListLineIds, so ids that
            // match no line are dropped without an error. For example, asking for ids A and B when
            // only A exists yields one entity. Repeated ids produce no repeated entities, because
            // each loaded line is tested once.
            result.WishListLines = getWishListResult.GetWishListLineResults.Where(o => parameter.WishListLineIds.Contains(o.LineId)).Select(o => o.WishListLine).ToArray();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
