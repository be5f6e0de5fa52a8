/*
 * Builds the wish list query for the collection pipeline and stores it on the result. It starts
 * from the whole WishList table and adds eager loading of related data according to the parameter
 * flags. Each flag is checked independently, so several includes can be combined. The query is
 * only composed here, never run, and is passed on through NextHandler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
	[DependencyName("GetWishListQuery")]
	public sealed class GetWishListQuery : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
	{
		public override int Order
		{
			get
			{
				return 600;
			}
		}

		public override GetWishListCollectionResult Execute(
			IUnitOfWork unitOfWork,
			GetWishListCollectionParameter parameter,
			GetWishListCollectionResult result)
		{
			// No filter is applied here, so the query covers every wish list row.
			result.WishListQuery = unitOfWork.GetRepository<WishList>().GetTable();

			// User profiles and shares load only with this flag. The product lines inside it
			// depend on Top3Products.
			if (parameter.IncludeWishListLines)
			{
				result.WishListQuery = result.WishListQuery.Include(o => o.UserProfile).Include(o => o.ModifiedByUserProfile).Include(o => o.WishListShares);
				// When Top3Products is true, WishListProducts are not included at all.
				if (!parameter.Top3Products)
				{
					result.WishListQuery = result.WishListQuery.Include(o => o.WishListProducts).ThenInclude(p => p.Product); //Gets the Product relationship for each WishListProduct
				}
			}

			if (parameter.GetFavorite)
			{
				result.WishListQuery = result.WishListQuery.Include(o => o.UserProfileWishListFavorites);
			}

			if (parameter.GetWishListTags)
			{
				result.WishListQuery = result.WishListQuery.Include(o => o.UserProfileWishListTags);
			}

			if (parameter.GetHidden)
			{
				result.WishListQuery = result.WishListQuery.Include(o => o.UserProfileWishListHides);
			}

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
