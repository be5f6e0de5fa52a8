/*
 * Response listing cart lines with pagination and whether every requested line reached the cart.
 */
namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
	using System.Collections.Generic;
	using Jalnotec.Core.WebApi;

	public class CartLineCollectionModel : BaseModel
	{
		public CartLineCollectionModel()
		{
			this.CartLines = new List<CartLineModel>();
		}

		public ICollection<CartLineModel> CartLines { get; set; }

		public PaginationModel Pagination { get; set; }

		/// <summary>
		/// PostWishListToCartMapper sets this from AddWishListToCartResult.NotAllAddedToCart.
		/// </summary>
		public bool NotAllAddedToCart { get; set; }
	}
}
