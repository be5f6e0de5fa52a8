/*
 * Query options for listing a cart's lines: cart id, paging, sort and expand strings.
 */
namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
	using Jalnotec.Core.WebApi;

	public class CartLineCollectionParameter : BaseParameter
	{
		public string CartId { get; set; }

		public int? Page { get; set; }

		public int? PageSize { get; set; }

		public string Sort { get; set; }

		public string Expand { get; set; }
	}
}
