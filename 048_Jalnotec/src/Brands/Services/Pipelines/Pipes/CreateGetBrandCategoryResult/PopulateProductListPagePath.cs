/*
 * Sets the product list page path of a brand category result. The path is the URL path the catalog
 * path builder makes from the brand, the category and the language.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandCategoryResult
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;

    public sealed class PopulateProductListPagePath : IPipe<CreateGetBrandCategoryResultParameter, CreateGetBrandCategoryResultResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public PopulateProductListPagePath(ICatalogPathBuilder catalogPathBuilder)
        {
            this.catalogPathBuilder = catalogPathBuilder;
        }

        public int Order
        {
            get
            {
                return 300;
            }
        }

        public CreateGetBrandCategoryResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandCategoryResultParameter parameter, CreateGetBrandCategoryResultResult result)
        {
            // Only the brand, category and language arguments are supplied. The other three are
            // passed as null.
            var path = catalogPathBuilder.MakeBrandCatalogUrlPath(parameter.Brand, null, parameter.Category, null, parameter.Language, null);
            result.GetBrandCategoryResult.ProductListPagePath = path;

            return result;
        }
    }
}
