/*
 * Fills the product DTO's accessories when the parameter asks for them. It reads the IDs of the
 * product's active accessories from the product repository. It then asks the lazily resolved
 * product service to build DTOs for those IDs, within the request's category and with prices if
 * requested. An empty accessory list ends the pipe early. A failed service call turns the result
 * into an error result carrying the service's sub-code and message.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Catalog.Services.Parameters;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulateAccessories : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly Lazy<IProductService> productService;

        public PopulateAccessories(Lazy<IProductService> productService)
        {
            this.productService = productService;
        }

        public int Order => 2100;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetAccessories)
            {
                return result;
            }

            var productRepository = unitOfWork.GetTypedRepository<IProductRepository>();
            // Only the IDs are kept, because the product service builds the full DTOs from them.
            var activeAccessories = productRepository.GetActiveAccessories(parameter.Product.Id).Select(o => o.Id).ToList();

            // With no accessories the service is never called and Accessories is left as it was.
            if (!activeAccessories.Any())
            {
                return result;
            }

            // The category access is null-safe, so a parameter without a category passes a null
            // CategoryId.
            var serviceResult = productService.Value.GetProductCollection(new GetProductCollectionParameter
            {
                CategoryId = parameter.Category?.Id,
                ProductIds = activeAccessories,
                GetPrices = parameter.GetPrices
            });

            if (serviceResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, serviceResult.SubCode, serviceResult.Message);
            }

            // The accessory list is replaced, not appended to.
            result.ProductDto.Accessories = serviceResult.ProductDtos.ToList();

            return result;
        }
    }
}
