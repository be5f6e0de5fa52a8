/*
 * Adds related products to each styled child DTO when the parameter asks for them. For each child,
 * it reads the active related product pairs from the product repository. It then loads those
 * products in one service call that carries the category, price and brand choices. Each found
 * product is wrapped together with its pair value.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    public sealed class PopulateRelatedProducts : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private readonly Lazy<IProductService> productService;
        
        public PopulateRelatedProducts(Lazy<IProductService> productService)
        {
            this.productService =  productService;
        }
        
        public int Order => 1800;
        
        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (!parameter.GetRelatedProducts)
            {
                return result;
            }

            foreach (var styledChildren in result.StyledChildren)
            {
                var styledChildrenDto = result.StyledChildrenDtos.FirstOrDefault(o => o.ProductId == styledChildren.Id);
                if (styledChildrenDto == null)
                {
                    continue;
                }
                
                // Each pair's Key is the related product id, and its Value goes unchanged into
                // RelatedProductDto.
                var relatedProductKeys =  unitOfWork.GetTypedRepository<IProductRepository>().GetAllActiveRelatedProducts(styledChildrenDto.ProductId).ToList();
                // A child without related products makes no service call.
                if (!relatedProductKeys.Any())
                {
                    continue;
                }
                
                var getProductCollectionParameter = new GetProductCollectionParameter
                {
                    CategoryId = parameter.Category?.Id,
                    ProductIds = relatedProductKeys.Select(o => o.Key).ToList(),
                    GetPrices = parameter.GetPrices,
                    IsRelatedProductsRequest = true,
                    GetBrand = parameter.GetBrand,
                };

                var getProductCollectionResult = this.productService.Value.GetProductCollection(getProductCollectionParameter);
                // A failed call ends the pipe with an error result. Children already handled keep
                // what was added to them.
                if (getProductCollectionResult.ResultCode != ResultCode.Success)
                {
                    return PipelineHelper.CreateErrorPipelineResult(result, getProductCollectionResult.SubCode, getProductCollectionResult.Message);
                }

                // Walking the pairs rather than the returned DTOs keeps the repository's order,
                // and ids the service did not return are left out.
                foreach (var relatedProduct in relatedProductKeys)
                {
                    var product = getProductCollectionResult.ProductDtos.FirstOrDefault(o => o.Id == relatedProduct.Key);

                    if (product == null)
                    {
                        continue;
                    }

                    // Appends to RelatedProducts, so entries already present are kept.
                    styledChildrenDto.RelatedProducts.Add(new RelatedProductDto(product, relatedProduct.Value));
                }
            }

            return result;
        }
    }
}
