// ReSharper disable once CheckNamespace

using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using System.Linq;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;

    /// <summary>
    /// Runs at order 900, after GetBrandCategoryQuery at 700 built CategoryQuery and
    /// GetBrandCategoryImagesQuery at 800.
    /// </summary>
    [DependencyName("ExecuteBrandCategoryQuery")]
    public sealed class ExecuteBrandCategoryQuery : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order => 900;

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Materializes the categories; their order from the store is not relied on.
            var categoryDtos = result.CategoryQuery.ToList();

            // Restores the sorted and paged order of CategoryIds: for ids [B, A] with rows A, B,
            // IndexOf gives A=1 and B=0, so the result is B, A.
            result.Categories = categoryDtos.OrderBy(o => result.CategoryIds.IndexOf(o.Id)).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
