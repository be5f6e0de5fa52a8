/*
 * Sets the product line result's product list page path by asking the catalog path builder for a
 * brand catalog path built from the brand, the product line and the request language. It needs the
 * result object made by an earlier pipe.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult
{
    public sealed class PopulateProductListPagePath : IPipe<CreateGetBrandProductLineResultParameter, CreateGetBrandProductLineResultResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public int Order => 300;

        public PopulateProductListPagePath(ICatalogPathBuilder catalogPathBuilder)
        {
            this.catalogPathBuilder = catalogPathBuilder;
        }

        public CreateGetBrandProductLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandProductLineResultParameter parameter, CreateGetBrandProductLineResultResult result)
        {
            // The two null arguments pass nothing for the builder's third and fourth inputs, so
            // only brand, product line and language shape this path.
            var productListPagePath = this.catalogPathBuilder.MakeBrandCatalogUrlPath(parameter.Brand, parameter.ProductLine, null, null, parameter.Language);
            result.GetBrandProductLineResult.ProductListPagePath = productListPagePath;

            return result;
        }
    }
}
