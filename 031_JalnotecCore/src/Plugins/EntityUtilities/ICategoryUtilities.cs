/*
 * Declares category helpers that build category paths and category-plus-product paths, check
 * whether a category is active, and check shipping restrictions for a state.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface ICategoryUtilities : IDependency
    {
        string GetCategoryPath(Category category);

        string GetCategoryProductPath(Category category, Product product);

        bool IsActive(Category category);

        /// <summary>
        /// Checks a category id against a list of active categories supplied by the caller; depth
        /// is 1 when omitted.
        /// </summary>
        bool CheckActiveCategory(Guid categoryId, IList<Category> activeCategories, int depth = 1);

        bool HasShippingRestriction(Category category, State stateForShipping);
    }
}
