/*
 * Request body for creating a cart, with optional bill-to, ship-to and location ids plus notes.
 */
namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
	using System;
	using Jalnotec.Core.WebApi;

	public class AddCartModel : BaseParameter
	{
		public Guid? BillToId { get; set; }

		public Guid? ShipToId { get; set; }

		public string Notes { get; set; }

		public Guid? VmiLocationId { get; set; }
	}
}
