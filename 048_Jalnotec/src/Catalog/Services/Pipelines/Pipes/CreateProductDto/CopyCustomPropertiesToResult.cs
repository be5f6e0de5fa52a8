/*
 * Copies the product entity's custom properties onto the product DTO under construction, as one
 * pipe of the create-product-DTO pipeline with an Order value of 2300. When the caller sets
 * ExcludeCustomProperties the pipe does nothing.
 */
namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services.Handlers;

    public sealed class CopyCustomPropertiesToResult : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        public int Order
        {
            get { return 2300; }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            // With the flag set, the same result object is handed back unchanged and no properties
            // are copied.
            if (parameter.ExcludeCustomProperties)
            {
                return result;
            }

            HandlerBase.CopyCustomPropertiesToResult(parameter.Product, result.ProductDto, null);

            return result;
        }
    }
}
