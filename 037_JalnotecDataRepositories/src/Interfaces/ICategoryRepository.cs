/*
 * Adds category queries for active subcategories of a category, active base categories of a
 * website, and a product's default category on a website.
 */
using System;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ICategoryRepository : IRepository<Category>
    {
        /// <summary>
        /// Both active-category methods return IQueryable, so callers can filter further before the
        /// query executes.
        /// </summary>
        IQueryable<Category> GetActiveSubCategories(Guid categoryId);

        IQueryable<Category> GetActiveBaseCategories(Guid websiteId);

        Category GetDefaultCategory(Guid productId, Guid websiteId);
    }
}
