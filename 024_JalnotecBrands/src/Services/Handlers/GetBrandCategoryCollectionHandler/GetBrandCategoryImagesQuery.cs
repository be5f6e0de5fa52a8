// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using System.Linq;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 800 and builds, without running it, a query of brand category images for this
    /// brand limited to the categories in CategoryIds.
    /// </summary>
    [DependencyName("GetBrandCategoryImagesQuery")]
    public sealed class GetBrandCategoryImagesQuery : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order => 800;

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // CategoryIds is set at order 600 by FindBrandCategoriesWithSearch, after paging, so
            // images are requested only for the categories on the current page.
            result.BrandCategoryImagesQuery = unitOfWork.GetRepository<BrandCategoryImage>().GetTable()
                .Where(o => o.BrandId == parameter.BrandId)
                .WhereContains(o => o.CategoryId, result.CategoryIds);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
