using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    /// <summary>
    /// Last pipe: a product DTO for each product left, in the id order the earlier pipes kept,
    /// through the single-product pipeline with the collection's options and what the earlier pipes
    /// found (category, brand, product line) and the product's own price and availability
    /// parameters. A failed product ends the pipe with its result.
    /// </summary>
    public sealed class CreateEachProductDto : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public CreateEachProductDto(Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public int Order => 600;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            var products = result.Products.ToDictionary(o => o.Id);
            foreach (var productId in result.ProductIdsInOrder.Where(products.ContainsKey))
            {
                var createProductDtoResult = this.catalogPipeline.Value.CreateProductDto(new CreateProductDtoParameter(parameter)
                {
                    Product = products[productId],
                    Category = result.Category,
                    Brand = result.Brand,
                    ProductLine = result.ProductLine,
                    UnitOfMeasure = parameter.UnitOfMeasure,
                    GetReplacementProduct = parameter.GetReplacementProduct,
                    GetProductPriceParameter = parameter.GetProductPriceParameters.FirstOrDefault(o => o.ProductId == productId),
                    GetProductAvailabilityParameter = parameter.GetProductAvailabilityParameters.FirstOrDefault(o => o.ProductId == productId)
                });
                if (createProductDtoResult.ResultCode != ResultCode.Success)
                {
                    return PipelineHelper.CopyResult(result, createProductDtoResult);
                }

                result.ProductDtos.Add(createProductDtoResult.ProductDto);
            }

            return result;
        }
    }
}
