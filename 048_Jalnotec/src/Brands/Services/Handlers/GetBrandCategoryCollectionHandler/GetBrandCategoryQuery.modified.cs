/*
 * Builds, without running it, a query for the Category rows whose Id is in CategoryIds, the page
 * chosen by FindBrandCategoriesWithSearch. The query has no ordering; ExecuteBrandCategoryQuery
 * (900) runs it and restores the order of CategoryIds.
 */
using System;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    [DependencyName("GetBrandCategoryQuery")]
    public sealed class GetBrandCategoryQuery : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Ids with no Category row are simply absent from the query's rows.
            result.CategoryQuery = unitOfWork.GetRepository<Category>().GetTable().WhereContains<Category, Guid>(o => o.Id, (System.Collections.Generic.IEnumerable<Guid>)result.CategoryIds);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
