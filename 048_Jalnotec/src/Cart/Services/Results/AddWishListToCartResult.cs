/*
 * Result of copying a wish list into a cart, pairing the wish-list lookup with the line-add
 * outcome.
 */
namespace Jalnotec.Cart.Services.Results
{
	using Jalnotec.Core.Services;
	using Jalnotec.WishLists.Services.Results;

	public class AddWishListToCartResult : ResultBase
	{
		public GetWishListResult GetWishListResult { get; set; }

		public AddCartLineCollectionResult AddCartLineCollectionResult { get; set; }

		/// <summary>
		/// PostWishListToCartMapper copies this flag onto
		/// CartLineCollectionModel.NotAllAddedToCart.
		/// </summary>
		public bool NotAllAddedToCart { get; set; }
	}
}
