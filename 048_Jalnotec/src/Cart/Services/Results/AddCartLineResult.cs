/*
 * Result of adding one cart line, carrying the stored order line, its product, the refreshed cart
 * and line, and whether the quantity was adjusted.
 */
namespace Jalnotec.Cart.Services.Results
{
	using System.Collections.Generic;
	using Jalnotec.Catalog.Services.Dtos;
	using Jalnotec.Core.Services;
	using Jalnotec.Data.Entities;

	public class AddCartLineResult : ResultBase
	{
		public bool IsQtyAdjusted { get; set; }

		public GetCartResult GetCartResult { get; set; }

		public GetCartLineResult GetCartLineResult { get; set; }

		public ProductDto ProductDto { get; set; }

		public OrderLine OrderLine { get; set; }

		/// <summary>
		/// Has no initializer, so it stays null until a handler assigns it.
		/// </summary>
		public IList<CustomProperty> CustomProperties { get; set; }
	}
}
