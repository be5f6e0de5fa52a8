/*
 * Declares the contract for category lookups on a website: category paths, active checks, product
 * counts, and dictionaries of categories and of parent ids to their subcategories. Each Build
 * method takes an IUnitOfWork and a website id. Each one has a matching Get...Key method that
 * takes a website id, microsite and language code and returns a string key.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public interface ICategoryUtilities : IDependency
    {
        /// <summary>
        /// Both path methods are obsolete, so calling them compiles with a warning that points to
        /// ICatalogPathBuilder instead.
        /// </summary>
        [Obsolete("Use ICatalogPathBuilder.GetUrlSegmentSequence instead")]
        string GetCategoryPath(Category category);

        [Obsolete("Use ICatalogPathBuilder.GetUrlSegmentSequence instead")]
        string GetCategoryProductPath(Category category, Product product);

        bool IsActive(Category category);

        bool CheckActiveCategory(Guid categoryId, IList<Category> activeCategories, int depth = 1);

        Dictionary<Guid, ICategory> GetActiveWebsiteBaseCategoryDictionary();

        Dictionary<Guid, ICategory> GetActiveWebsiteCategoryDictionary();

        Dictionary<Guid, List<ICategory>> GetParentIdToSubCategoryDictionary();

        bool IsCategoryActive(Guid categoryId);

        /// <summary>
        /// Unlike the overload above, this one names the website explicitly instead of taking none.
        /// </summary>
        bool IsCategoryActive(Guid websiteId, Guid categoryId);

        int GetCategoryProductCount(Guid categoryId);

        /// <summary>
        /// productLineId defaults to null, so a caller can check a brand within a category without
        /// naming a product line.
        /// </summary>
        bool BrandCategoryHasProducts(Guid categoryId, Guid brandId, Guid? productLineId = default);

        Dictionary<Guid, ICategory> BuildBaseCategoryDictionary(IUnitOfWork unitOfWork, Guid websiteId);

        string GetBaseCategoryDictionaryKey(Guid websiteId, string microsite, string languageCode);

        Dictionary<Guid, List<ICategory>> BuildParentIdToSubCategoryDictionary(IUnitOfWork unitOfWork, Guid websiteId);

        string GetParentIdToSubCategoryDictionaryKey(Guid websiteId, string microsite, string languageCode);
    }
}
