/*
 * Sets the product list page path of a brand product line result. The path is the URL path the
 * catalog path builder makes from the brand, the product line and the language.
 */
namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;

    public sealed class PopulateProductListPagePath : IPipe<CreateGetBrandProductLineResultParameter, CreateGetBrandProductLineResultResult>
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

        public CreateGetBrandProductLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetBrandProductLineResultParameter parameter, CreateGetBrandProductLineResultResult result)
        {
            // Compared with the brand category pipe, the product line fills the second argument
            // and the third is null instead. The language is passed and the remaining arguments
            // are null.
            var path = catalogPathBuilder.MakeBrandCatalogUrlPath(parameter.Brand, parameter.ProductLine, null, null, parameter.Language, null);
            result.GetBrandProductLineResult.ProductListPagePath = path;

            return result;
        }
    }
}
