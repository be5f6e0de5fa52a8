/*
 * Fills the product DTO's cross-sells when the parameter asks for them, by calling the lazily
 * resolved product service with the product and the request's category. A failed call turns the
 * result into an error pipeline result with the service's sub-code and message, and the list is
 * not set.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Catalog.Services.Parameters;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulateCrossSells : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly Lazy<IProductService> productService;

        public PopulateCrossSells(Lazy<IProductService> productService)
        {
            this.productService = productService;
        }

        public int Order => 2000;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetCrossSells)
            {
                return result;
            }

            // The constructor argument false is passed as it stands, and a missing category gives
            // a null CategoryId.
            var serviceResult = productService.Value.GetCrossSellCollection(new GetCrossSellCollectionParameter(false) { CategoryId = parameter.Category?.Id, ProductId = parameter.Product.Id });

            if (serviceResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, serviceResult.SubCode, serviceResult.Message);
            }

            // The cross-sell list is replaced, not appended to.
            result.ProductDto.CrossSells = serviceResult.CrossSellProductDtos.ToList();

            return result;
        }
    }
}
