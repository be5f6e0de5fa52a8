/*
 * Marks all products of a category as needing indexing, within the unit of work the caller
 * supplies.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Services
{
    public interface IEntityIndexService : IDependency
    {
        void MarkAllCategoryProductsAsNeedsIndexing(IUnitOfWork unitOfWork, Guid categoryId);
    }
}
