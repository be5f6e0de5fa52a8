// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 700 and builds a deferred Category query limited to CategoryIds;
    /// ExecuteBrandCategoryQuery at 900 runs it and restores the sorted order.
    /// </summary>
    [DependencyName("GetBrandCategoryQuery")]
    public sealed class GetBrandCategoryQuery : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order => 700;

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // No ordering is applied here, because the final order is taken from CategoryIds
            // later.
            result.CategoryQuery = unitOfWork.GetRepository<Category>().GetTable().WhereContains(o => o.Id, result.CategoryIds);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
