/*
 * Maps the wish-list-to-cart API call to and from the cart service. MapParameter copies the
 * request model's cart id, wish-list id and quantity overrides into an AddWishListToCartParameter.
 * MapResult delegates the line collection to BatchCartLineMapper, then copies NotAllAddedToCart
 * onto the returned model, so the flag survives even though the batch mapper builds the response.
 */
namespace Jalnotec.Cart.WebApi.V1.Mappers
{
	using System.Net.Http;
	using Jalnotec.Cart.Services.Parameters;
	using Jalnotec.Cart.Services.Results;
	using Jalnotec.Cart.WebApi.V1.ApiModels;
	using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
	using Jalnotec.Core.WebApi.Interfaces;

	public class PostWishListToCartMapper : IPostWishListToCartMapper
	{
		protected readonly IBatchCartLineMapper BatchCartLineMapper;
		protected readonly IRouteDataProvider RouteDataProvider;

		public PostWishListToCartMapper(IBatchCartLineMapper batchCartLineMapper, IRouteDataProvider routeDataProvider)
		{
			this.BatchCartLineMapper = batchCartLineMapper;
			this.RouteDataProvider = routeDataProvider;
		}

		public virtual AddWishListToCartParameter MapParameter(AddWishListToCartModel apiParameter, HttpRequestMessage request)
		{
			return new AddWishListToCartParameter
			{
				CartId = apiParameter.CartId,
				WishListId = apiParameter.WishListId,
				ChangedSharedListLinesQuantities = apiParameter.ChangedSharedListLinesQuantities
			};
		}

		public virtual CartLineCollectionModel MapResult(AddWishListToCartResult serviceResult, HttpRequestMessage request)
		{
			// Builds the response from the nested AddCartLineCollectionResult, not from the
			// wish-list result itself.
			var result = this.BatchCartLineMapper.MapResult(serviceResult.AddCartLineCollectionResult, request);

			// Set after delegation so this value is the one that ends up in the response.
			result.NotAllAddedToCart = serviceResult.NotAllAddedToCart;

			return result;
		}
	}
}
