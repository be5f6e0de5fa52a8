/*
 * Result of creating a cart, holding the new order entity, its bill-to and ship-to customers and
 * the cart result.
 */
namespace Jalnotec.Cart.Services.Results
{
	using Jalnotec.Core.Services;
	using Jalnotec.Data.Entities;

	public class AddCartResult : ResultBase
	{
		/// <summary>
		/// Fully qualified with its namespace.
		/// </summary>
		public Jalnotec.Data.Entities.CustomerOrder Cart { get; set; }

		public GetCartResult GetCartResult { get; set; }

		public Customer BillTo { get; set; }

		public Customer ShipTo { get; set; }
	}
}
