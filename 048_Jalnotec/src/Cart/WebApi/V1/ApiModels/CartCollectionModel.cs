/*
 * Response listing carts together with pagination details.
 */
namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
	using System.Collections.Generic;
	using Jalnotec.Core.WebApi;

	public class CartCollectionModel : BaseModel
	{
		/// <summary>
		/// Ensures Carts is an empty list rather than null when nothing is added.
		/// </summary>
		public CartCollectionModel()
		{
			this.Carts = new List<CartModel>();
		}

		public ICollection<CartModel> Carts { get; set; }

		public PaginationModel Pagination { get; set; }
	}
}
