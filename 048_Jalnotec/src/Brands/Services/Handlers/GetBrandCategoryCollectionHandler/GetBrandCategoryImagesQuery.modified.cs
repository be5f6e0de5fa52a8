/*
 * Builds, without running it, the query for BrandCategoryImage rows that belong to the requested
 * brand and to a category on the current page (CategoryIds). ExecuteBrandCategoryImagesQuery
 * (1000) later executes it.
 */
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using System;

    [DependencyName("GetBrandCategoryImagesQuery")]
    public sealed class GetBrandCategoryImagesQuery : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Both conditions must hold. This brand's image rows for categories outside the page
            // are left out, and so are other brands' rows for the same categories.
            result.BrandCategoryImagesQuery = unitOfWork.GetRepository<BrandCategoryImage>().GetTable().Where(o => o.BrandId == parameter.BrandId)
                .WhereContains<BrandCategoryImage, Guid>(o => o.CategoryId, (System.Collections.Generic.IEnumerable<Guid>)result.CategoryIds);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
