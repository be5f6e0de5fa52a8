using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    /// <summary>
    /// Builds one product record a product, in the requested order, through the single-product
    /// pipeline, with that product's own price and availability parameters and the category, brand
    /// and product line the earlier steps loaded.
    /// </summary>
    public sealed class CreateProductDtos : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public CreateProductDtos(Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public int Order => 600;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            foreach (var product in result.ProductIdsInOrder.Select(id => result.Products.FirstOrDefault(o => o.Id == id)).Where(o => o != null))
            {
                var createProductDtoResult = this.catalogPipeline.Value.CreateProductDto(new CreateProductDtoParameter(parameter)
                {
                    Product = product,
                    Category = result.Category,
                    Brand = result.Brand,
                    ProductLine = result.ProductLine,
                    UnitOfMeasure = parameter.UnitOfMeasure,
                    GetReplacementProduct = parameter.GetReplacementProduct,
                    GetProductPriceParameter = parameter.GetProductPriceParameters.FirstOrDefault(o => o.ProductId == product.Id),
                    GetProductAvailabilityParameter = parameter.GetProductAvailabilityParameters.FirstOrDefault(o => o.ProductId == product.Id)
                });
                if (createProductDtoResult.ResultCode != Core.Services.ResultCode.Success)
                {
                    return PipelineHelper.CreateErrorPipelineResult(result, createProductDtoResult.SubCode, createProductDtoResult.Message);
                }

                result.ProductDtos.Add(createProductDtoResult.ProductDto);
            }

            return result;
        }
    }
}
