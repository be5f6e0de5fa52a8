/*
 * Marks the product as wishlist-eligible only when the settings allow adding to cart and the DTO
 * is active, not configured, not configurable and not a style parent.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
	public sealed class PopulateCanAddToWishList : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
	{
		public int Order => 700;

		public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
		{
			// Reads the settings' CanAddToCart rather than the DTO's, so the CantBuy and
			// visibility checks from the cart pipe do not affect this flag.
			result.ProductDto.CanAddToWishlist =
				parameter.GetProductSettingsResult.CanAddToCart &&
				result.ProductDto.IsActive &&
				!result.ProductDto.IsConfigured &&
				!result.ProductDto.CanConfigure &&
				!result.ProductDto.IsStyleProductParent;

			return result;
		}
	}
}
