/*
 * Request body for copying a wish list into an optional existing cart, with per-line quantity
 * overrides.
 */
namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
	using System;
	using System.Collections.Generic;
	using Jalnotec.Core.WebApi;

	public class AddWishListToCartModel : BaseParameter
	{
		public Guid? CartId { get; set; }

		public Guid WishListId { get; set; }

		/// <summary>
		/// PostWishListToCartMapper assigns this same dictionary instance to the service parameter.
		/// </summary>
		public Dictionary<Guid, decimal> ChangedSharedListLinesQuantities { get; set; } = new Dictionary<Guid, decimal>();
	}
}
