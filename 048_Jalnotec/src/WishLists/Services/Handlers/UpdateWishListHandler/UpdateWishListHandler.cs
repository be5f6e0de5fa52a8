/*
 * Updates a wish list through a chain of handlers that share one UpdateWishListResult. GetWishList
 * loads the list and stores the load result. The favorite and hidden handlers then add or delete
 * the user's favorite and hide rows to match the requested flags. UpdateWishList checks ownership,
 * validates and renames the list, and applies sharing changes. Each handler either returns an
 * error result or passes the same parameter and result to NextHandler, so a failed step ends the
 * chain.
 */
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Pipelines;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.UpdateWishListHandler
{
	[DependencyName("GetWishList")]
	public sealed class GetWishList : HandlerBase<UpdateWishListParameter, UpdateWishListResult>
	{
		private readonly IWishListService wishListService;

		public GetWishList(IWishListService wishListService)
		{
			this.wishListService = wishListService;
		}

		/// <summary>
		/// Order 500 sits below the 550 and 600 values of the handlers that follow, all of which
		/// read the result.GetWishListResult set here.
		/// </summary>
		public override int Order { get; } = 500;

		public override UpdateWishListResult Execute(IUnitOfWork unitOfWork, UpdateWishListParameter parameter, UpdateWishListResult result)
		{
			// Favorite and hide rows are requested only when the caller asks to change that flag,
			// and lines are excluded when no line collection is passed. For example,
			// IsFavorite=true with IsHidden=null asks for favorites but not hides.
			var getWishListResult = this.wishListService.GetWishList(new GetWishListParameter
			{
				WishListId = parameter.WishListId,
				GetHidden = parameter.IsHidden != null,
				GetFavorite = parameter.IsFavorite != null,
				GetWishListTags = parameter.GetWishListTags,
				ExcludeListLines = parameter.WishListLineCollection.IsNullOrEmpty()
			});

			if (getWishListResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
			}

			// Later handlers read the list entity and its favorite and hide rows from this stored
			// result.
			result.GetWishListResult = getWishListResult;
			result.GetProductCollectionResult = getWishListResult.GetProductCollectionResult;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("UpdateWishListFavorite")]
	public sealed class UpdateWishListFavorite : HandlerBase<UpdateWishListParameter, UpdateWishListResult>
	{
		public override int Order { get; } = 550;

		public override UpdateWishListResult Execute(IUnitOfWork unitOfWork, UpdateWishListParameter parameter, UpdateWishListResult result)
		{
			// Only the first favorite row is looked at, and its presence counts as the list being
			// a favorite.
			var userProfileWishListFavorite = result.GetWishListResult.UserProfileWishListFavorites?.FirstOrDefault();
			bool updateCurrentFavorite = userProfileWishListFavorite != null;

			// Nothing changes when the flag is absent or already matches, as with IsFavorite=true
			// and a row present, or false with none. A mismatch toggles: no row means insert, a
			// row means delete.
			if (parameter.IsFavorite == null || parameter.IsFavorite == updateCurrentFavorite)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var userProfileWishListFavoriteRepository = unitOfWork.GetRepository<UserProfileWishListFavorite>();
			if (userProfileWishListFavorite == null)
			{
				// The signed-in profile is preferred, with the remembered one as the fallback; the
				// new row ties that profile to the list.
				var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
				userProfileWishListFavorite = userProfileWishListFavoriteRepository.Create();
				userProfileWishListFavorite.UserProfileId = userProfile.Id;
				userProfileWishListFavorite.WishListId = parameter.WishListId;

				userProfileWishListFavoriteRepository.Insert(userProfileWishListFavorite);
				// The entity's collection is kept in step with the repository, so the result that
				// UpdateWishList rebuilds from this entity sees the change.
				result.GetWishListResult.WishList.UserProfileWishListFavorites.Add(userProfileWishListFavorite);
			}
			else
			{
				userProfileWishListFavoriteRepository.Delete(userProfileWishListFavorite);
				result.GetWishListResult.WishList.UserProfileWishListFavorites.Remove(userProfileWishListFavorite);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("UpdateWishListHidden")]
	public sealed class UpdateWishListHidden : HandlerBase<UpdateWishListParameter, UpdateWishListResult>
	{
		/// <summary>
		/// Shares Order 550 with the favorite handler; the two touch separate collections.
		/// </summary>
		public override int Order { get; } = 550;

		public override UpdateWishListResult Execute(IUnitOfWork unitOfWork, UpdateWishListParameter parameter, UpdateWishListResult result)
		{
			// Mirrors UpdateWishListFavorite for hide rows, with the same toggle rule driven by
			// IsHidden.
			var userProfileWishListHide = result.GetWishListResult.UserProfileWishListHides?.FirstOrDefault();
			bool updateCurrentHidden = userProfileWishListHide != null;

			if (parameter.IsHidden == null || parameter.IsHidden == updateCurrentHidden)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var userProfileWishListHideRepository = unitOfWork.GetRepository<UserProfileWishListHide>();
			if (userProfileWishListHide == null)
			{
				var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
				userProfileWishListHide = userProfileWishListHideRepository.Create();
				userProfileWishListHide.UserProfileId = userProfile.Id;
				userProfileWishListHide.WishListId = parameter.WishListId;

				userProfileWishListHideRepository.Insert(userProfileWishListHide);
				result.GetWishListResult.WishList.UserProfileWishListHides.Add(userProfileWishListHide);
			}
			else
			{
				userProfileWishListHideRepository.Delete(userProfileWishListHide);
				result.GetWishListResult.WishList.UserProfileWishListHides.Remove(userProfileWishListHide);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("UpdateWishList")]
	public sealed class UpdateWishList : HandlerBase<UpdateWishListParameter, UpdateWishListResult>
	{
		private readonly IWishListPipeline wishListPipeline;

		public UpdateWishList(IWishListPipeline wishListPipeline)
		{
			this.wishListPipeline = wishListPipeline;
		}

		public override int Order { get; } = 600;

		public override UpdateWishListResult Execute(IUnitOfWork unitOfWork, UpdateWishListParameter parameter, UpdateWishListResult result)
		{
			var userProfileId = (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto).Id;

			// Editors who don't own the list go on to the next handler and skip the rename and
			// share steps below. For other non-owners, a request that sets IsFavorite or IsHidden
			// ends as a success and keeps the flag changes made at 550; any other request is
			// forbidden.
			if (result.GetWishListResult.WishList.UserProfileId != userProfileId)
			{
				if (result.GetWishListResult.WishList.AllowEdit)
				{
					return this.NextHandler.Execute(unitOfWork, parameter, result);
				}
				else if (parameter.IsFavorite != null || parameter.IsHidden != null)
				{
					return this.CreateServiceResult(result, ResultCode.Success, SubCode.Success, string.Empty);
				}

				return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
			}

			// For the owner, Name is required on every update, even one that only toggles a flag.
			if (parameter.Name.IsBlank())
			{
				return this.CreateErrorServiceResult(result, SubCode.Required, string.Format(MessageProvider.Current.Field_Required, "Name"));
			}

			// Names must be unique among the owner's lists whose ShareOption is not "Static".
			// Finding the list being updated is allowed, so keeping the same name passes.
			var wishList = unitOfWork.GetRepository<WishList>().GetTable().FirstOrDefault(o => o.UserProfile.Id == userProfileId && o.Name == parameter.Name && o.ShareOption != "Static");
			if (wishList != null && wishList.Id != parameter.WishListId)
			{
				return this.CreateErrorServiceResult(result, SubCode.Required, MessageProvider.Current.Lists_Name_AlreadyExists);
			}

			// Name and description are written to both the entity and the returned result; a null
			// description is stored as empty.
			result.GetWishListResult.Name = result.GetWishListResult.WishList.Name = parameter.Name;
			result.GetWishListResult.Description = result.GetWishListResult.WishList.Description = parameter.Description ?? string.Empty;

			// The share fields change only when ShareOption is given.
			if (parameter.ShareOption.IsNotBlank())
			{
				if (parameter.ShareOption == "AllCustomerUsers")
				{
					// AllCustomerUsers ties the list to the current bill-to customer.
					result.GetWishListResult.WishList.CustomerId = SiteContext.Current.BillTo.Id;
				}

				// Every share option other than IndividualUsers deletes all existing shares of the
				// list.
				if (parameter.ShareOption != "IndividualUsers")
				{
					var wishListShareRepository = unitOfWork.GetRepository<WishListShare>();

					result.GetWishListResult.WishList.WishListShares.ToList().ForEach(o => wishListShareRepository.Delete(o));
				}

				result.GetWishListResult.WishList.AllowEdit = parameter.AllowEdit;
				result.GetWishListResult.WishList.ShareOption = parameter.ShareOption;

				// The result is rebuilt from the updated entity so that the returned share details
				// match the change.
				var createGetWishListResultResult = this.wishListPipeline.CreateGetWishListResult(new CreateGetWishListResultParameter(result.GetWishListResult.WishList)
				{
					GetHidden = parameter.IsHidden != null,
					GetFavorite = parameter.IsFavorite != null
				});

				if (createGetWishListResultResult.ResultCode != ResultCode.Success)
				{
					return this.CreateErrorServiceResult(result, createGetWishListResultResult.SubCode, createGetWishListResultResult.Message);
				}

				// Tags and line results from the first load are carried onto the rebuilt result so
				// the response keeps them.
				var getWishListLineResults = result.GetWishListResult.GetWishListLineResults;
				var userProfileWishListTags = result.GetWishListResult.UserProfileWishListTags;
				result.GetWishListResult = createGetWishListResultResult.GetWishListResult;
				result.GetWishListResult.UserProfileWishListTags = userProfileWishListTags;
				result.GetWishListResult.GetWishListLineResults = getWishListLineResults;
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
