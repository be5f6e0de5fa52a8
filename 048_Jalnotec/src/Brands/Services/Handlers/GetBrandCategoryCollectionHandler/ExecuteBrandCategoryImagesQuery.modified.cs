/*
 * Runs the deferred image query built by GetBrandCategoryImagesQuery (800) once and keeps the rows
 * in BrandCategoryImages. CreateGetBrandCategoryResults (1100) can then look up each category's
 * image in memory instead of querying again.
 */
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    [DependencyName("ExecuteBrandCategoryImagesQuery")]
    public sealed class ExecuteBrandCategoryImagesQuery : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 1000;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Here the query is executed, so any filter added to BrandCategoryImagesQuery later in
            // the chain would have no effect.
            result.BrandCategoryImages = result.BrandCategoryImagesQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
