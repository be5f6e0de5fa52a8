/*
 * Runs at order 300 and sets the brand category result's product list page path. It builds the
 * path with the catalog path builder from the brand, category and language.
 */
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandCategoryResult
{
	public sealed class PopulateProductListPagePath : IPipe<CreateGetBrandCategoryResultParameter, CreateGetBrandCategoryResultResult>
	{
		private readonly ICatalogPathBuilder catalogPathBuilder;

		public int Order => 300;

		public PopulateProductListPagePath(ICatalogPathBuilder catalogPathBuilder)
		{
			this.catalogPathBuilder = catalogPathBuilder;
		}

		public CreateGetBrandCategoryResultResult Execute(
			IUnitOfWork unitOfWork,
			CreateGetBrandCategoryResultParameter parameter,
			CreateGetBrandCategoryResultResult result)
		{
			// Only the brand, category and language are supplied; the two other arguments are
			// passed as null.
			var productListPagePath = catalogPathBuilder.MakeBrandCatalogUrlPath(
				parameter.Brand,
				null,
				parameter.Category,
				null,
				parameter.Language);

			result.GetBrandCategoryResult.ProductListPagePath = productListPagePath;
			return result;
		}
	}
}
