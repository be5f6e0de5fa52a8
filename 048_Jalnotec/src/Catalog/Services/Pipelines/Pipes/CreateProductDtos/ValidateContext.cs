/*
 * Stops the product DTO pipeline when there are no products, and otherwise records the order in
 * which DTOs should come out. That order comes from the search result DTOs when the products were
 * found by search, and from the products themselves otherwise.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    public sealed class ValidateContext : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        public int Order => 100;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            if (parameter.Products == null || parameter.Products.Count == 0)
            {
                // Null and empty inputs both end the pipeline with an empty result.
                result.ExitPipeline = true;
                return result;
            }

            result.ProductIdsInOrder = parameter.FoundWithSearch 
                ? parameter.SearchResultProductDtos.Select(o => o.Id).ToList() 
                : parameter.Products.Select(o => o.Id).ToList();
            return result;
        }
    }
}
