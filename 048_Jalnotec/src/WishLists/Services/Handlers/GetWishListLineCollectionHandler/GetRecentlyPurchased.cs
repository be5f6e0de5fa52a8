/*
 * Serves the lines of the built-in recently purchased list, and sends every other list Id to the
 * next handler. It asks the catalog pipeline for products bought since a lookback start date and
 * pages that query. It then loads the matching Product rows by ERP number and wraps each one in an
 * unsaved WishListProduct for the current user. The wish list pipeline turns these into line
 * results, which end the chain here.
 */
namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineCollectionHandler
{
	using System;
	using System.Linq;

	using Jalnotec.Catalog.Services.Pipelines;
	using Jalnotec.Catalog.Services.Pipelines.Parameters;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Services;
	using Jalnotec.Core.Services.Handlers;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Jalnotec.WishLists.Services.Pipelines;
	using Jalnotec.WishLists.Services.Pipelines.Parameters;
	using Jalnotec.WishLists.SystemSettings;
	using Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler;
	using Jalnotec.WishLists.Services.Parameters;
	using Jalnotec.WishLists.Services.Results;
	using Jalnotec.Common.Providers;

	[DependencyName("GetRecentlyPurchased")]
	public sealed class GetRecentlyPurchased : HandlerBase<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>
	{
		private readonly ICatalogPipeline catalogPipeline;
		private readonly IWishListPipeline wishListPipeline;
		private readonly WishlistsSettings wishlistsSettings;

		public GetRecentlyPurchased(
			ICatalogPipeline catalogPipeline,
			IWishListPipeline wishListPipeline,
			WishlistsSettings wishlistsSettings)
		{
			this.catalogPipeline = catalogPipeline;
			this.wishListPipeline = wishListPipeline;
			this.wishlistsSettings = wishlistsSettings;
		}

		public override int Order => 550;

		public override GetWishListLineCollectionResult Execute(
			IUnitOfWork unitOfWork,
			GetWishListLineCollectionParameter parameter,
			GetWishListLineCollectionResult result)
		{
			// Only the fixed recently purchased list Id is handled here.
			if (parameter.WishListId != AddRecentlyPurchasedWishList.RecentlyPurchasedListId)
			{
				return NextHandler.Execute(unitOfWork, parameter, result);
			}

			// StartDate is midnight of today minus the lookback setting. With a setting of 30, it
			// is midnight 30 days before today.
			var recentlyPurchasedProductsResult = this.catalogPipeline.GetRecentlyPurchasedProducts(new GetRecentlyPurchasedProductsParameter
			{
				Query = parameter.Query,
				StartDate = DateTimeProvider.Current.Now.Date.AddDays(-this.wishlistsSettings.RecentlyPurchasedItemsLookbackDays),
			});

			// Paging is applied to the query before ToList, so only one page is read.
			var recentlyPurchasedProducts = ApplyPaging(unitOfWork, parameter, result, recentlyPurchasedProductsResult.RecentlyPurchasedProductsQuery).ToList();

			var erpNumbers = recentlyPurchasedProducts.Select(o => o.ErpNumber).ToList();

			// All products for the page are fetched in one query by ERP number, not one query per
			// line.
			var products = unitOfWork.GetRepository<Product>().GetTable()
				.WhereContains(o => o.ErpNumber, erpNumbers).ToList();

			// When no user is signed in, the remembered user profile is used instead.
			var user = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
			var currentUser = unitOfWork.GetRepository<UserProfile>().Get(user.Id);

			// Purchases are matched to products in memory by ERP number. Purchases with no
			// matching product are dropped. Line Ids are new Guids on every call, so they differ
			// between requests.
			var wishListProducts = recentlyPurchasedProducts
				.Select(o => new
				{
					RecentlyPurchasedProduct = o,
					Product = products.FirstOrDefault(x => x.ErpNumber == o.ErpNumber)
				})
				.Where(o => o.Product != null)
				.Select(o => new WishListProduct
				{
					Id = Guid.NewGuid(),
					ProductId = o.Product.Id,
					Product = o.Product,
					WishListId = AddRecentlyPurchasedWishList.RecentlyPurchasedListId,
					UnitOfMeasure = o.RecentlyPurchasedProduct.UnitOfMeasure,
					CreatedOn = (DateTimeOffset)o.RecentlyPurchasedProduct.PreviouslyPurchased,
					CreatedByUserProfile = currentUser,
					CreatedByUserProfileId = currentUser.Id,
					QtyOrdered = 1
				})
				.ToList();

			var wishListLineResult = this.wishListPipeline.CreateGetWishListLineResults(new CreateGetWishListLineResultsParameter(wishListProducts)
				{
					GetHiddenProducts = true
				});

			result.GetWishListLineResults = wishListLineResult.GetWishListLineResults;

			return result;
		}
	}
}
