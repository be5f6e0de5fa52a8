/*
 * Loads the product named as this product's replacement through the product service and sets it on
 * the product DTO. It runs only when the caller asks for the replacement and the product has a
 * replacement id.
 */
namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using System.Diagnostics.CodeAnalysis;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;

    [SuppressMessage("ReSharper", "PossibleNullReferenceException", Justification = "Preconditions checked for null.")]
    public sealed class PopulateReplacementProduct : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        #region Fields

        private readonly IProductService productService;

        #endregion

        #region Constructors

        public PopulateReplacementProduct(IProductService productService)
        {
            this.productService = productService;
        }

        #endregion

        #region Public Properties

        public int Order
        {
            get { return 2600; }
        }

        #endregion

        #region Public Methods

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            // The null-conditional operator makes a null Product count as having no replacement
            // id. The pipe then returns the result unchanged instead of reading Product further.
            if (!parameter.GetReplacementProduct || !(parameter.Product?.ReplacementProductId).HasValue)
            {
                return result;
            }

            // The nested request sets GetReplacementProduct to false. Whatever ProductDto the
            // service result carries is assigned as is.
            GetProductResult getProductResult = this.productService.GetProduct(new GetProductParameter { ProductId = parameter.Product.ReplacementProductId.Value, GetReplacementProduct = false });
            result.ProductDto.ReplacementProduct = getProductResult.ProductDto;

            return result;
        }
        #endregion
    }
}
