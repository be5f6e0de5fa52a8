/*
 * Builds, without running it, a no-tracking query for the categories to index. The query is an
 * IQueryable, so it runs only when a caller enumerates it, and it loads ContentManager, Parent and
 * CustomProperties along with each category.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Pipes.GetIndexableCategories
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results;
    using Jalnotec.Common.Providers;

    /// <inheritdoc />
    public sealed class GetIndexableCategoriesQuery : IPipe<GetIndexableCategoriesParameter, GetIndexableCategoriesResult>
    {
        /// <inheritdoc />
        public int Order => 100;

        /// <inheritdoc />
        public GetIndexableCategoriesResult Execute(IUnitOfWork unitOfWork, GetIndexableCategoriesParameter parameter, GetIndexableCategoriesResult result)
        {
            var categoryTable = unitOfWork.GetRepository<Category>().GetTableAsNoTracking();
            // A category must be in a listed website, activated at or before ActiveOn, and not yet
            // deactivated; a null DeactivateOn counts as MaxValue, so it never expires. It must
            // also be the parent of another category or hold a product that is active now.
            // Products are checked against DateTimeProvider's current time, not against ActiveOn.
            result.IndexableCategories =
                categoryTable
                    .Where(o => parameter.ActiveWebsiteIds.Contains(o.WebsiteId))
                    .Where(o => o.ActivateOn <= parameter.ActiveOn)
                    .Where(o => (o.DeactivateOn ?? DateTimeOffset.MaxValue) > parameter.ActiveOn)
                    .Where(o => categoryTable.Any(p => p.ParentId != null && p.ParentId == o.Id)
                        || o.Products.Any(p => p.ActivateOn < DateTimeProvider.Current.Now && (p.DeactivateOn == null || p.DeactivateOn > DateTimeProvider.Current.Now)))
                    .Include(o => o.ContentManager)
                    .Include(o => o.Parent)
                    .Include(o => o.CustomProperties);

            return result;
        }
    }
}
