/*
 * Loads the Category entities selected by CategoryQuery and puts them back into the order of
 * CategoryIds. GetBrandCategoryQuery applies no ordering, so the name sort and paging chosen by
 * FindBrandCategoriesWithSearch would otherwise be lost.
 */
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using System;

    [DependencyName("ExecuteBrandCategoryQuery")]
    public sealed class ExecuteBrandCategoryQuery : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            System.Collections.Generic.List<Jalnotec.Data.Entities.Category> list = result.CategoryQuery.ToList<Jalnotec.Data.Entities.Category>();
            // Each category is keyed by the position of its id in CategoryIds. For example,
            // CategoryIds [B, A] with loaded rows [A, B] gives A key 1 and B key 0, so the result
            // is [B, A]. IndexOf is a linear scan for each element.
            result.Categories = list.OrderBy(o => result.CategoryIds.IndexOf(o.Id)).ToList<Jalnotec.Data.Entities.Category>();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
