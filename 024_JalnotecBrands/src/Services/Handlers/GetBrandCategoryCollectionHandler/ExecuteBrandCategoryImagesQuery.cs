/*
 * Enumerates the brand category image query once and keeps the list on the result, so
 * CreateGetBrandCategoryResults searches this list for every category instead of the query.
 */
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    [DependencyName(nameof(ExecuteBrandCategoryImagesQuery))]
    public sealed class ExecuteBrandCategoryImagesQuery : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order => 1000;

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // An empty query gives an empty list, which leaves every category without an image
            // later on.
            result.BrandCategoryImages = result.BrandCategoryImagesQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
