/*
 * Paged result for cart lookups, holding both the query still to run and the loaded carts, plus
 * prices per cart.
 */
namespace Jalnotec.Cart.Services.Results
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Jalnotec.Cart.Services.Dtos;
	using Jalnotec.Core.Services;
	using Jalnotec.Data.Entities;

	public class GetCartCollectionResult : PagingResultBase
	{
		public IQueryable<CustomerOrder> CartsQuery { get; set; }

		public ICollection<CustomerOrder> Carts { get; set; }

		/// <summary>
		/// Keyed by Guid and created empty, so lookups never hit a null dictionary.
		/// </summary>
		public Dictionary<Guid, CartPriceDto> CartPrices { get; set; } = new Dictionary<Guid, CartPriceDto>();
	}
}
