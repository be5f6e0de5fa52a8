/*
 * Fills the product DTO's related products list. The product repository supplies the active
 * related products as pairs of a product id and a string. All the ids are passed in one call to
 * the product service, which builds full product DTOs using the current category and the caller's
 * price and brand options. Each id that the service returns is wrapped with its paired string into
 * a RelatedProductDto, in the repository's order.
 */
namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Repositories.Interfaces;

    [SuppressMessage("ReSharper", "PossibleNullReferenceException", Justification = "Null returns are checked with the BeNull attribute.")]
    public sealed class PopulateRelatedProducts : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        #region Fields

        private Lazy<IProductService> productService;

        #endregion

        #region Constructors

        public PopulateRelatedProducts(Lazy<IProductService> productService)
        {
            this.productService = productService;
        }

        #endregion

        #region Public Properties

        public int Order
        {
            get { return 2150; }
        }

        #endregion

        #region Public Methods

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetRelatedProducts)
            {
                return result;
            }

            var relatedProducts = unitOfWork.GetTypedRepository<IProductRepository>().GetAllActiveRelatedProducts(parameter.Product.Id).ToList();
            // With no related products the service is never called and the DTO's list is left as
            // it was.
            if (!relatedProducts.Any())
            {
                return result;
            }

            // GET active products using the product service
            GetProductCollectionResult productCollectionServiceResult = this.productService.Value.GetProductCollection(new GetProductCollectionParameter
            {
                CategoryId = parameter.Category?.Id,
                ProductIds = relatedProducts.Select(o => o.Key).ToList(),
                GetPrices = parameter.GetPrices,
                IsRelatedProductsRequest = true,
                GetBrand = parameter.GetBrand
            });
            // A non-success service result ends this pipe through CreateErrorPipelineResult,
            // carrying the service's sub code and message. In that case no related products are
            // added.
            if (productCollectionServiceResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, productCollectionServiceResult.SubCode, productCollectionServiceResult.Message);
            }

            // Take the related product ids and find matches in the product service results (making sure that only active products are returned)
            foreach (KeyValuePair<Guid, string> relatedProduct in relatedProducts)
            {
                // Ids the service did not return are skipped, so only products the service
                // produced end up in the list. An id that appears twice in the repository list is
                // added twice.
                ProductDto productDto = productCollectionServiceResult.ProductDtos.FirstOrDefault(o => o.Id == relatedProduct.Key);
                if (productDto != null)
                {
                    // Appends to the RelatedProducts collection already on the DTO rather than
                    // replacing it.
                    result.ProductDto.RelatedProducts.Add(new RelatedProductDto(productDto, relatedProduct.Value));
                }
            }

            return result;
        }

        #endregion
    }
}
