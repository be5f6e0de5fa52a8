/*
 * Sends the ids of the products in result.Products to the product batch loader in one call and
 * returns the result unchanged, so any effect lies inside the loader.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Pipelines;
using System.Linq;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    public sealed class CallProductBatchLoader : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        private IProductBatchLoader productBatchLoader;

        public CallProductBatchLoader(IProductBatchLoader productBatchLoader)
        {
            this.productBatchLoader = productBatchLoader;
        }

        public int Order => 400;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            // Only products still present in result.Products are sent, and an empty list is passed
            // as is.
            this.productBatchLoader.BatchLoad(result.Products.Select(p => p.Id).ToList());
            return result;
        }
    }
}
