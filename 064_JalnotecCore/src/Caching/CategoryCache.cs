/*
 * Process-wide static caches of categories, shared across all threads and keyed by a string at the
 * outer level.
 */
namespace Jalnotec.Core.Caching
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public static class CategoryCache
    {
        /// <summary>
        /// Maps a string key to categories indexed by their Guid.
        /// </summary>
        public static ConcurrentDictionary<string, Dictionary<Guid, ICategory>> BaseCategoryDictionary = new ConcurrentDictionary<string, Dictionary<Guid, ICategory>>();
        /// <summary>
        /// Maps a string key to, for each parent Guid, the list of its sub-categories.
        /// </summary>
        public static ConcurrentDictionary<string, Dictionary<Guid, List<ICategory>>> ParentIdToSubCategoryDictionary = new ConcurrentDictionary<string, Dictionary<Guid, List<ICategory>>>();
    }
}
