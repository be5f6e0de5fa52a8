/*
 * Fills the DTO's image paths, alt text and image list by calling the catalog pipeline's batch
 * image lookup for this single product.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
	public sealed class PopulateImages : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
	{
		private readonly ICatalogPipeline catalogPipeline;
		public PopulateImages(ICatalogPipeline catalogPipeline)
		{
			this.catalogPipeline = catalogPipeline;
		}

		public int Order => 800;

		public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
		{
			// The single product is wrapped in a one-item list to fit the batch parameter, and the
			// second argument is left null.
			var productImageParameter = new PopulateImagesParameter(new List<Product>() { parameter.Product }, null);
			var productImageResult = this.catalogPipeline.PopulateImages(productImageParameter);
			// A failed lookup becomes an error result carrying the sub-pipeline's sub-code and
			// message, and no image field is touched.
			if (productImageResult.ResultCode != ResultCode.Success)
				return PipelineHelper.CreateErrorPipelineResult(result, productImageResult.SubCode, productImageResult.Message);

			// Results are keyed by product Id. If this product has no entry, the image fields keep
			// whatever values they already had.
			if (productImageResult.PopulateImagesDtos.TryGetValue(parameter.Product.Id, out var populateImagesDto))
			{
				result.ProductDto.SmallImagePath = populateImagesDto.SmallImagePath;
				result.ProductDto.MediumImagePath = populateImagesDto.MediumImagePath;
				result.ProductDto.LargeImagePath = populateImagesDto.LargeImagePath;
				result.ProductDto.AltText = populateImagesDto.AltText;
				result.ProductDto.ProductImages = populateImagesDto.ProductImages;
			}
			return result;
		}
	}
}
