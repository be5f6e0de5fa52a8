/*
 * Resolves model objects from natural-key values, with categories handled differently from every
 * other repository. A category key is a colon-separated path such as "website:category:sub", which
 * is walked level by level. When asked, any missing level is created and saved along the way. All
 * other repositories use their own natural-key lookup. Model types are looked up by class name
 * through the data provider. Natural-key property names are read by reflection, in the order their
 * attribute gives.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Integration.WebService
{
    public static class BusinessObjectHelper
    {
        /// <summary>
        /// Returns null when no key values are given. For the category repository only the first
        /// key value is used, as a path, and missing levels are created.
        /// </summary>
        public static IBusinessObject GetModelObjectFromNaturalKeys(IUnitOfWork unitOfWork, IRepository repository, object[] keyValues)
        {
            if (keyValues == null)
            {
                return null;
            }

            // This is an exact type comparison, so a subclass of Repository<Category> would not
            // match and would go through the generic lookup instead.
            if (repository.GetType() == typeof(Jalnotec.Data.Repositories.Repository<Category>))
            {
                var webSiteCategoryName = keyValues[0].ToString();
                return BusinessObjectHelper.GetOrCreateByWebSiteCategoryName(unitOfWork, webSiteCategoryName, true);
            }

            return repository.GetByNaturalKeyAsBusinessObject(keyValues);
        }

        public static Type GetModelType(IUnitOfWork unitOfWork, string objectName)
        {
            return unitOfWork.DataProvider.GetTypeForClassName(objectName);
        }

        public static IEnumerable<string> GetNaturalKeys(ICollection<JobDefinitionStepFieldMap> stepMappings, Type modelType)
        {
            // Keeps only properties declaring NaturalKeyFieldAttribute and sorts them by its
            // Order. For example, properties with Order 2 and Order 1 yield the Order 1 name
            // first.
            return modelType.GetProperties()
                .Where(pi => pi.GetCustomAttributes(typeof(NaturalKeyFieldAttribute), false).Any())
                .OrderBy(pi => ((NaturalKeyFieldAttribute)pi.GetCustomAttributes(typeof(NaturalKeyFieldAttribute), false)[0]).Order)
                .Select(o => o.Name);
        }

        /// <summary>
        /// For "Main:Shoes:Boots", the website is "Main", "Shoes" is a top-level category and
        /// "Boots" is looked up under Shoes, with each segment trimmed. Throws when there are fewer
        /// than two segments, when no website has that exact name, or when a level is missing and
        /// creation is off.
        /// </summary>
        public static Category GetOrCreateByWebSiteCategoryName(IUnitOfWork unitOfWork, string webSiteCategoryName, bool shouldCreateNewCategory = false)
        {
            var categoryRepository = unitOfWork.GetRepository<Category>();

            if (webSiteCategoryName.Split(':').Length < 2)
            {
                throw new Exception(Resources.ExceptionMessages.InvalidCategoryStructure);
            }

            var strings = webSiteCategoryName.Split(':');
            var webSiteName = strings[0].Trim();
            var categoryName = strings[1].Trim();

            // The website's categories are loaded so that newly created categories can be added to
            // its collection.
            var website = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetTable().Include(o => o.Categories).FirstOrDefault(o => o.Name.Equals(webSiteName));
            if (website == null)
            {
                throw new Exception(Resources.ExceptionMessages.InvalidWebsiteName);
            }

            // A null parent id restricts the lookup to top-level categories of this website.
            var category = categoryRepository.GetByNaturalKey(website.Id, null, categoryName);
            if (category == null && shouldCreateNewCategory)
            {
                // Name and UrlSegment both take the trimmed segment. Each new category is saved at
                // once so that it has an Id before the next level uses it as a parent.
                category = new Category() { Name = categoryName, UrlSegment = categoryName, ContentManager = new ContentManager() { Name = "Category" } };
                website.Categories.Add(category);
                categoryRepository.Insert(category);
                unitOfWork.Save();
            }
            else if (category == null)
            {
                throw new Exception(string.Format(Resources.ExceptionMessages.CategoryNotFound, webSiteCategoryName));
            }

            for (var i = 2; i < strings.Length; i++)
            {
                // The parent is reloaded with its SubCategories so that a new child can be
                // attached to that collection.
                var parentCategory = categoryRepository.GetTable().Include(o => o.SubCategories).First(o => o.Id.Equals(category.Id));
                categoryName = strings[i].Trim();
                category = categoryRepository.GetByNaturalKey(website.Id, parentCategory.Id, categoryName);
                if (category == null && shouldCreateNewCategory)
                {
                    category = new Category() { Name = categoryName, UrlSegment = categoryName, ContentManager = new ContentManager() { Name = "Category" } };
                    parentCategory.SubCategories.Add(category);
                    // Subcategories are also added to the website's Categories, so every level of
                    // the path belongs to the website.
                    website.Categories.Add(category);
                    categoryRepository.Insert(category);
                    unitOfWork.Save();
                }
                else if (category == null)
                {
                    throw new Exception(string.Format(Resources.ExceptionMessages.CategoryNotFound, webSiteCategoryName));
                }
            }

            return category;
        }
    }
}
