/*
 * Works out whether the product can be configured and whether its price can be shown, and stores
 * both on the DTO. The configure result is placed on the CanShowPrice parameter, so the price
 * decision is made with that flag already known.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
	public sealed class PopulateCanConfigureAndCanShowPrice : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
	{
		private readonly ICatalogPipeline catalogPipeline;
		private readonly IProductUtilities productUtilities;
		public PopulateCanConfigureAndCanShowPrice(ICatalogPipeline catalogPipeline, IProductUtilities productUtilities)
		{
			this.catalogPipeline = catalogPipeline;
			this.productUtilities = productUtilities;
		}

		public int Order => 500;

		public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
		{
			// The settings' CanAddToCart is passed in, so configurability depends on cart
			// permission as well as on the product.
			var canConfigure = this.productUtilities.CanConfigure(parameter.Product, parameter.GetProductSettingsResult.CanAddToCart);
			result.ProductDto.CanConfigure = canConfigure;

			var canShowPriceParameter = new CanShowPriceParameter(parameter.Product, parameter.GetProductSettingsResult) { CanConfigure = canConfigure };
			var canShowPriceResult = this.catalogPipeline.CanShowPrice(canShowPriceParameter);
            // On any non-success code, the sub-pipeline's status is copied into this result and
            // returned early. CanConfigure has already been written by then, but CanShowPrice
            // stays unset.
            if (canShowPriceResult.ResultCode != ResultCode.Success)
				return PipelineHelper.CopyResult(result, canShowPriceResult);

			result.ProductDto.CanShowPrice = canShowPriceResult.CanShowPrice;

			return result;
		}
	}

}
