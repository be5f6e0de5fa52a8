/*
 * Declares the lookups and writes that a refresh uses to map PIM data onto local entities. The
 * generic methods find, create or delete any business object by its natural keys. The typed
 * helpers cover categories, brands, products, content, languages, translations and attribute
 * values. Categories are keyed by a website id together with either a PIM category id or a name.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Integration.JalteNo.Interfaces
{
    public interface IJalteNoRefreshEntityManager : IDependency
    {
        /// <summary>
        /// naturalKeys is a params array, so callers pass the key values in order as separate
        /// arguments.
        /// </summary>
        T GetEntity<T>(params object[] naturalKeys) where T : class, IBusinessObject;

        T CreateEntity<T>(params object[] naturalKeys) where T : class, IBusinessObject;

        T GetOrCreateEntity<T>(params object[] naturalKeys) where T : class, IBusinessObject;

        bool DeleteEntity<T>(T entity) where T : class, IBusinessObject;

        void SyncCollection<T>(ICollection<T> existingCollection, ICollection<T> currentCollection, bool deleteEntity) where T : EntityBase;

        Category GetCategory(Guid websiteId, Guid pimCategoryId);

        Guid GetWebsiteId(KeyValuePair<Guid, string> websiteMap);

        Category CreateCategory(Guid websiteId, Guid pimCategoryId);

        Category GetOrCreateCategory(Guid websiteId, string categoryName);

        Category GetOrCreateCategory(Guid websiteId, string categoryName, Guid pimCategoryId);
       
        Brand GetOrCreateBrand(string name);

        Product GetOrCreateProduct(string erpNumber);

        Content GetOrCreateContent(ContentManager contentManager, string html, Guid? languageId = null);

        LanguageDto GetLanguage(string languageCode);

        void ProcessPageBreak();

        /// <summary>
        /// Returns a collection because GetCategory keys a category by website too, so one PIM
        /// category id can match a category on several websites.
        /// </summary>
        ICollection<Category> GetCategoriesByPimCategoryId(Guid pimCategoryId);

        void CreateOrUpdateTranslationProperties(ICollection<TranslationProperty> translationProperties);
        
        void UpdateAttributeValue(AttributeValue attributeValues);

        ICollection<TranslationProperty> GetTranslationPropertiesByParentId(Guid id);
        
        ICollection<ProductAttributeValue> GetProductAttributeValuesByAttributeId(Guid attributeId);
    }
}
