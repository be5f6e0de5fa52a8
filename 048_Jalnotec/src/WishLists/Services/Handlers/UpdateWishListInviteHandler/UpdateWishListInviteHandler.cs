/*
 * Accepts a share invite token. ActivateWishListShare finds the share with that token, claims it
 * for the signed-in user if it isn't yet activated, and records its list id in the result;
 * GetWishList then loads that list by the id. An error from either handler ends the chain.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.UpdateWishListInviteHandler
{
	[DependencyName("ActivateWishListShare")]
	public sealed class ActivateWishListShare : HandlerBase<UpdateWishListInviteParameter, UpdateWishListInviteResult>
	{
		public override int Order { get; } = 500;

		public override UpdateWishListInviteResult Execute(IUnitOfWork unitOfWork, UpdateWishListInviteParameter parameter, UpdateWishListInviteResult result)
		{
			// A blank token and an invite to the caller's own list both end with SubCode.Required.
			if (parameter.Invite.IsBlank())
			{
				return this.CreateErrorServiceResult(result, SubCode.Required);
			}

			var wishListShare = unitOfWork.GetRepository<WishListShare>().GetTable().Include(o => o.WishList).FirstOrDefault(o => o.ShareToken == parameter.Invite);
			if (wishListShare != null)
			{
				if (wishListShare.WishList.UserProfileId == SiteContext.Current.UserProfileDto.Id)
				{
					return this.CreateErrorServiceResult(result, SubCode.Required);
				}

				result.WishListId = wishListShare.WishListId;
				// A share that is already activated is left as it is, so reusing a token only
				// returns the list id. The first use binds the share to the current user and saves
				// at once.
				if (!wishListShare.Activated)
				{
					wishListShare.Activated = true;
					wishListShare.UserProfileId = SiteContext.Current.UserProfileDto.Id;

					unitOfWork.Save();
				}
			}
			else
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Not_Found);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("GetWishList")]
	public sealed class GetWishList : HandlerBase<UpdateWishListInviteParameter, UpdateWishListInviteResult>
	{
		private readonly IWishListService wishListService;

		public GetWishList(IWishListService wishListService)
		{
			this.wishListService = wishListService;
		}

		public override int Order { get; } = 600;

		public override UpdateWishListInviteResult Execute(IUnitOfWork unitOfWork, UpdateWishListInviteParameter parameter, UpdateWishListInviteResult result)
		{
			// Only the id from the share is passed; no hidden, favorite or tag options are set.
			var getWishListResult = this.wishListService.GetWishList(new GetWishListParameter
			{
				WishListId = result.WishListId
			});

			if (getWishListResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
			}

			result.GetWishListResult = getWishListResult;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
