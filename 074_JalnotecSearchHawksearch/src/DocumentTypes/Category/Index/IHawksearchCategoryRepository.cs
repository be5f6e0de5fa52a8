/*
 * Contract for producing Hawksearch category documents for a given index version Guid.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index
{
    public interface IHawksearchCategoryRepository : IDependency
    {
        IEnumerable<HawksearchCategory> GetSearchCategories(Guid version);
    }
}
