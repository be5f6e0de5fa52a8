/*
 * Queries categories active at the time given by DateTimeProvider: children of a category, root
 * categories of a website, or the first one holding a product on a site, each with
 * CustomProperties loaded. It also parses natural key values before the base lookup.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Linq;

    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    public class CategoryRepository : Repository<Category>, ICategoryRepository
    {
        public IQueryable<Category> GetActiveSubCategories(Guid categoryId)
        {
            // Active means ActivateOn strictly before now and DeactivateOn after now; a null
            // DeactivateOn counts as never ending.
            return this.GetTable().Include(o => o.CustomProperties).Where(x => x.ParentId == categoryId && x.ActivateOn < DateTimeProvider.Current.Now && (x.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now);
        }

        public IQueryable<Category> GetActiveBaseCategories(Guid websiteId)
        {
            return this.GetTable().Include(o => o.CustomProperties).Where(x => x.WebsiteId == websiteId && x.ParentId == null && x.ActivateOn < DateTimeProvider.Current.Now && (x.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now);
        }

        public Category GetDefaultCategory(Guid productId, Guid websiteId)
        {
            // FirstOrDefault has no ordering here, so when several categories match, this code
            // does not fix which one is returned.
            return this.GetTable().Include(o => o.CustomProperties).FirstOrDefault(o => o.Products.Any(p => p.Id == productId) && o.WebsiteId == websiteId && o.ActivateOn < DateTimeProvider.Current.Now && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now);
        }

        public override Category GetByNaturalKey(params object[] keyValues)
        {
            // Exactly three values are required: website id, parent id or null for a root
            // category, and name.
            if (keyValues.Length != 3)
            {
                throw new ArgumentOutOfRangeException(
                    "To Get Category by Natural Key requires Natural Key values of Website Id, Parent Category Id (or null if root level Category) and Category Name");
            }

            // Parsing ToString accepts either a Guid or its string form; any other text makes
            // Guid.Parse throw.
            var websiteId = Guid.Parse(keyValues[0].ToString());
            Guid? parentCategoryId = null;
            if (keyValues[1] != null)
            {
                parentCategoryId = Guid.Parse(keyValues[1].ToString());
            }

            var name = keyValues[2].ToString();
            // The parsed, typed values are passed to the base lookup in the same order.
            return base.GetByNaturalKey(websiteId, parentCategoryId, name);
        }
    }
}
