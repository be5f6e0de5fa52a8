/*
 * Supplies category documents for indexing, selected by the Guid version value given by the
 * caller.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index
{
    public interface IElasticsearchCategoryRepository : IDependency
    {
        IEnumerable<ElasticsearchCategory> GetElasticsearchCategories(Guid version);
    }
}
