/*
 * Finds, creates, deletes and synchronizes catalog entities such as categories, brands, products,
 * translations and content, all through one unit of work obtained at construction. Most lookups
 * query the locally tracked rows first (GetTableLocal) and hit the database (GetTable) only when
 * nothing is found locally, so entities inserted earlier in the same batch are reused before they
 * are saved. Generic creation builds an entity from its repository, fills its natural-key
 * properties by position through reflection, attaches a new content manager when the type has such
 * a property, and inserts it. Most methods only stage changes;
 * CreateOrUpdateTranslationProperties, UpdateAttributeValue and ProcessPageBreak call Save, and
 * ProcessPageBreak then clears the unit of work.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Web;

using Jalnotec.Admin;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.JalteNo.Interfaces;

namespace Jalnotec.Integration.JalteNo.Services
{
    public class JalteNoRefreshEntityManager : IJalteNoRefreshEntityManager, IDependency
    {
        /// <summary>
        /// Obtained once in the constructor, so every repository call made through one instance
        /// shares the same tracked, unsaved changes.
        /// </summary>
        private readonly IUnitOfWork unitOfWork;

        public JalteNoRefreshEntityManager(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Natural keys must be given in the order the repository expects for T; a null result
        /// means no match, which is what GetOrCreateEntity tests for.
        /// </summary>
        public T GetEntity<T>(params object[] naturalKeys) where T : class, IBusinessObject
        {
            return (T)this.unitOfWork.GetRepository<T>().GetByNaturalKeyAsBusinessObject(naturalKeys);
        }

        /// <summary>
        /// Keys and the content manager are set before the insert, so the staged row already
        /// carries its identity; the content manager is inserted as a separate entity, and nothing
        /// is saved here.
        /// </summary>
        public T CreateEntity<T>(params object[] naturalKeys) where T : class, IBusinessObject
        {
            var repository = this.unitOfWork.GetRepository<T>();
            var newEntity = (T)repository.CreateAsBusinessObject();
            this.SetNaturalKeyProperties(newEntity, naturalKeys);
            this.SetContentManagerProperty(newEntity);

            repository.InsertAsBusinessObject(newEntity);

            return newEntity;
        }

        public T GetOrCreateEntity<T>(params object[] naturalKeys) where T : class, IBusinessObject
        {
            var entity = this.GetEntity<T>(naturalKeys);
            if (entity == null)
            {
                entity = this.CreateEntity<T>(naturalKeys);
            }

            return entity;
        }

        /// <summary>
        /// Any exception from the repository delete is swallowed and reported as false; the delete
        /// is only staged and takes effect at the next save.
        /// </summary>
        public bool DeleteEntity<T>(T entity) where T : class, IBusinessObject
        {
            try
            {
                this.unitOfWork.GetRepository<T>().DeleteAsBusinessObject(entity);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Makes existingCollection hold exactly the items of currentCollection, using each
        /// collection's Contains equality. Example: existing {A, B}, current {B, C}: the first loop
        /// adds C giving {A, B, C}, then A is removed, leaving {B, C}; A is also deleted from the
        /// repository only when deleteEntity is true.
        /// </summary>
        public void SyncCollection<T>(ICollection<T> existingCollection, ICollection<T> currentCollection, bool deleteEntity) where T : EntityBase
        {
            foreach (var currentItem in currentCollection)
            {
                if (!existingCollection.Contains(currentItem))
                {
                    existingCollection.Add(currentItem);
                }
            }

            // Materialized first so the loop below can remove from existingCollection without
            // enumerating it at the same time.
            var entitiesToRemove = existingCollection.Where(o => !currentCollection.Contains(o)).ToList();
            var repository = this.unitOfWork.GetRepository<T>();

            foreach (var entityToRemove in entitiesToRemove)
            {
                existingCollection.Remove(entityToRemove);
                if (deleteEntity)
                {
                    repository.Delete(entityToRemove);
                }
            }
        }

        /// <summary>
        /// Returns null when neither the tracked rows nor the database have a category with this
        /// PIM id on this website.
        /// </summary>
        public Category GetCategory(Guid websiteId, Guid pimCategoryId)
        {
            var category = this.unitOfWork.GetRepository<Category>().GetTableLocal().FirstOrDefault(o => o.PimCategoryId == pimCategoryId && o.WebsiteId == websiteId);
            if (category == null)
            {
                category = this.unitOfWork.GetRepository<Category>().GetTable().FirstOrDefault(o => o.PimCategoryId == pimCategoryId && o.WebsiteId == websiteId);
            }

            return category;
        }

        /// <summary>
        /// Matches on AttributeValueId. If any tracked row matches, the database is not queried, so
        /// rows that exist only in the database are left out of the result.
        /// </summary>
        public ICollection<ProductAttributeValue> GetProductAttributeValuesByAttributeId(Guid attributeId)
        {
            var productAttributeValues = this.unitOfWork.GetRepository<ProductAttributeValue>().GetTableLocal().Where(o => o.AttributeValueId == attributeId).ToArray();
            if (!productAttributeValues.Any())
            {
                productAttributeValues = this.unitOfWork.GetRepository<ProductAttributeValue>().GetTable().Where(o => o.AttributeValueId == attributeId).ToArray();
            }

            return productAttributeValues;
        }

        public ICollection<Category> GetCategoriesByPimCategoryId(Guid pimCategoryId)
        {
            var categories = this.unitOfWork.GetRepository<Category>().GetTableLocal().Where(o => o.PimCategoryId == pimCategoryId).ToArray();
            if (!categories.Any())
            {
                categories = this.unitOfWork.GetRepository<Category>().GetTable().Where(o => o.PimCategoryId == pimCategoryId).ToArray();
            }

            return categories;
        }

        /// <summary>
        /// Matches a website by id or by name, preferring tracked rows. Example: map (G, "Main")
        /// where the website named "Main" has id H returns H; when no website matches, the map key
        /// G is returned unchanged.
        /// </summary>
        public Guid GetWebsiteId(KeyValuePair<Guid, string> websiteMap)
        {
            var website = this.unitOfWork.GetRepository<Website>().GetTableLocal().FirstOrDefault(o => o.Id == websiteMap.Key || o.Name == websiteMap.Value)?.Id;
            if (!website.HasValue)
            {
                website = this.unitOfWork.GetRepository<Website>().GetTable().FirstOrDefault(o => o.Id == websiteMap.Key || o.Name == websiteMap.Value)?.Id;
            }

            if (website.HasValue)
            {
                return website.Value;
            }

            return websiteMap.Key;
        }

        /// <summary>
        /// Unlike the generic CreateEntity, this sets WebsiteId and PimCategoryId directly and
        /// always attaches a new content manager; the insert is staged, not saved.
        /// </summary>
        public Category CreateCategory(Guid websiteId, Guid pimCategoryId)
        {
            var repository = this.unitOfWork.GetRepository<Category>();
            var category = repository.Create();
            category.WebsiteId = websiteId;
            category.PimCategoryId = pimCategoryId;
            category.ContentManager = this.CreateContentManager<Category>();
            repository.InsertAsBusinessObject(category);
            return category;
        }

        public Category GetOrCreateCategory(Guid websiteId, string categoryName)
        {
            return GetOrCreateCategory(websiteId, categoryName, Guid.Empty);
        }

        /// <summary>
        /// categoryName is a colon-separated path walked from the root, e.g.
        /// "Tools:Drills:Cordless" gives three levels, each looked up by (websiteId, parent id,
        /// name) and created when missing. Empty segments are dropped, so "A::B" is two levels, and
        /// a name with no segments returns null. The last level is first sought by pimCategoryId
        /// when that is non-empty, and always gets pimCategoryId assigned, so the two-argument
        /// overload stores Guid.Empty on it.
        /// </summary>
        public Category GetOrCreateCategory(Guid websiteId, string categoryName, Guid pimCategoryId)
        {
            Category category = null;
            var categoryNames = categoryName.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < categoryNames.Length; i++)
            {
                var currentCategoryName = categoryNames[i];
                var parentCategory = category;
                // Null at the root level, so root categories are keyed with a null parent id.
                var parentCategoryId = category?.Id;
                if (i == categoryNames.Length - 1)
                {
                    category = pimCategoryId == Guid.Empty ? null : this.GetCategory(websiteId, pimCategoryId);
                    if (category == null)
                    {
                        category = this.GetEntity<Category>(websiteId, parentCategoryId, currentCategoryName);
                    }

                    // A category found by PIM id may sit elsewhere in the tree; it is moved under
                    // the parent from the path.
                    if (category != null && parentCategory != null)
                    {
                        category.Parent = parentCategory;
                    }
                }
                else
                {
                    category = this.GetEntity<Category>(websiteId, parentCategoryId, currentCategoryName);
                }

                if (category == null)
                {
                    // New levels take the segment text as URL segment and short description, and
                    // hang under the previous level.
                    category = this.CreateEntity<Category>(websiteId, parentCategoryId, currentCategoryName);
                    category.UrlSegment = currentCategoryName;
                    category.ShortDescription = currentCategoryName;
                    category.Parent = parentCategory;
                }

                if (i == categoryNames.Length - 1)
                {
                    category.PimCategoryId = pimCategoryId;
                }

                // Set on every level, including existing ones, so the path given here decides each
                // category's parent id.
                category.ParentId = parentCategoryId;
            }

            return category;
        }

        /// <summary>
        /// Looks up by name first; failing that, by the URL segment the database function
        /// UrlFriendlyString computes from the URL-decoded name, so a brand differing only in
        /// spelling that maps to the same segment is reused and renamed to the given name. Only
        /// when both fail is a new brand staged, with the raw name as its URL segment.
        /// </summary>
        public Brand GetOrCreateBrand(string name)
        {
            var entity = this.GetEntity<Brand>(name);
            if (entity != null)
            {
                return entity;
            }

            var repository = this.unitOfWork.GetRepository<Brand>();

            var urlParameter = new SqlParameter("url", HttpUtility.UrlDecode(name));

            var parameters = new Collection<IDbDataParameter> { urlParameter };

            var friendlyUrl = this.unitOfWork.DataProvider.SqlExecuteScalar<string>("SELECT [dbo].[UrlFriendlyString] (@url)", parameters, 90);

            entity = repository.GetTableLocal().FirstOrDefault(o => o.UrlSegment == friendlyUrl);
            if (entity == null)
            {
                entity = repository.GetTable().FirstOrDefault(o => o.UrlSegment == friendlyUrl);
            }

            if (entity != null)
            {
                entity.Name = name;
                return entity;
            }

            var contentManager = this.CreateContentManager<Brand>();
            entity = repository.Create();
            entity.Name = name;
            entity.UrlSegment = name;
            entity.ContentManagerId = contentManager.Id;
            repository.InsertAsBusinessObject(entity);
            return entity;
        }

        /// <summary>
        /// Only newly created products get name, URL segment and short description from the ERP
        /// number; existing products are returned untouched.
        /// </summary>
        public Product GetOrCreateProduct(string erpNumber)
        {
            var entity = this.GetEntity<Product>(erpNumber);
            if (entity == null)
            {
                entity = this.CreateEntity<Product>(erpNumber);
                entity.Name = erpNumber;
                entity.UrlSegment = erpNumber;
                entity.ShortDescription = erpNumber;
            }

            return entity;
        }

        /// <summary>
        /// If any tracked row matches, the database is not queried, so only the local rows are
        /// returned.
        /// </summary>
        public ICollection<TranslationProperty> GetTranslationPropertiesByParentId(Guid parentId)
        {
            var repository = this.unitOfWork.GetRepository<TranslationProperty>();
            var properties = repository.GetTableLocal().Where(o => o.ParentId == parentId).ToArray();
            if (!properties.Any())
            {
                properties = repository.GetTable().Where(o => o.ParentId == parentId).ToArray();
            }

            return properties;
        }

        /// <summary>
        /// A property matches on ParentTable, ParentId, Name and LanguageId. A match gets
        /// TranslatedValue and ModifiedBy copied onto it; otherwise the passed object itself is
        /// inserted. All changes are saved once after the loop.
        /// </summary>
        public void CreateOrUpdateTranslationProperties(ICollection<TranslationProperty> translationProperties)
        {
            var translationPropertyRepository = this.unitOfWork.GetRepository<TranslationProperty>();
            foreach (var translationProperty in translationProperties)
            {
                var foundTranslationProperty = this.GetTranslationProperty(translationProperty, translationPropertyRepository);
                if (foundTranslationProperty != null)
                {
                    foundTranslationProperty.TranslatedValue = translationProperty.TranslatedValue;
                    foundTranslationProperty.ModifiedBy = translationProperty.ModifiedBy;
                    continue;
                }

                translationPropertyRepository.InsertAsBusinessObject(translationProperty);
            }

            this.unitOfWork.Save();
        }

        /// <summary>
        /// Matches by Id and copies only SortOrder; when nothing matches nothing changes, but Save
        /// still runs and flushes any other staged changes.
        /// </summary>
        public void UpdateAttributeValue(AttributeValue attributeValues)
        {
            var attributeValueRepository = this.unitOfWork.GetRepository<AttributeValue>();
            var foundAttributeValue = this.GetAttributeValue(attributeValues, attributeValueRepository);

            if (foundAttributeValue != null)
            {
                foundAttributeValue.SortOrder = attributeValues.SortOrder;
            }

            this.unitOfWork.Save();
        }

        /// <summary>
        /// Same four-field match used by CreateOrUpdateTranslationProperties, tracked rows first,
        /// then the database.
        /// </summary>
        private TranslationProperty GetTranslationProperty(TranslationProperty translationProperty, IRepository<TranslationProperty> translationPropertyRepository)
        {
            var foundTranslationProperty = translationPropertyRepository.GetTableLocal().FirstOrDefault(o => o.ParentTable == translationProperty.ParentTable && o.ParentId == translationProperty.ParentId && o.Name == translationProperty.Name && o.LanguageId == translationProperty.LanguageId);
            if (foundTranslationProperty == null)
            {
                foundTranslationProperty = translationPropertyRepository.GetTable().FirstOrDefault(o => o.ParentTable == translationProperty.ParentTable && o.ParentId == translationProperty.ParentId && o.Name == translationProperty.Name && o.LanguageId == translationProperty.LanguageId);
            }

            return foundTranslationProperty;
        }

        private AttributeValue GetAttributeValue(AttributeValue attributeValue, IRepository<AttributeValue> attributeValueRepository)
        {
            var foundAttributeValue = attributeValueRepository.GetTableLocal().FirstOrDefault(o => o.Id == attributeValue.Id);
            if (foundAttributeValue == null)
            {
                foundAttributeValue = attributeValueRepository.GetTable().FirstOrDefault(o => o.Id == attributeValue.Id);
            }

            return foundAttributeValue;
        }

		/// <summary>
		/// Picks the most recently published content for the default persona and the All device
		/// type. Null html counts as empty, and html is HTML-decoded before it is compared. Without
		/// languageId the default-language content is checked and a new revision is staged when the
		/// html differs; with languageId only that language's content is checked and revised.
		/// Returns null when no content exists and html is empty.
		/// </summary>
		public Content GetOrCreateContent(ContentManager contentManager, string html, Guid? languageId = null)
		{
			var languageRepository = this.unitOfWork.GetTypedRepository<ILanguageRepository>();
			var personaRepository = this.unitOfWork.GetTypedRepository<IPersonaRepository>();

			var defaultLanguage = languageRepository.GetCachedDefault();
			var defaultPersona = personaRepository.GetCachedDefault();
			var defaultDeviceType = DeviceType.All.ToString();
			html = html ?? string.Empty;
			html = HttpUtility.HtmlDecode(html);

			var content = contentManager.Contents.OrderByDescending(o => o.PublishToProductionOn).FirstOrDefault(o => o.LanguageId == defaultLanguage.Id && o.PersonaId == defaultPersona.Id && o.DeviceType == defaultDeviceType);

			var contentRepository = this.unitOfWork.GetRepository<Content>();

			// The default-language revision is only written when no language is given, so a
			// translation call never touches the default content.
			if (this.ShouldCreateContent(content, html) && !languageId.HasValue)
			{
				content = this.CreateContent(contentRepository, content, defaultLanguage.Id, defaultPersona.Id, contentManager.Id, defaultDeviceType, html);
				contentRepository.Insert(content);
			}

			if (!languageId.HasValue)
			{
				return content;
			}
			else
			{
				var translationContent = contentManager.Contents.OrderByDescending(o => o.PublishToProductionOn).FirstOrDefault(o => o.LanguageId == languageId.Value && o.PersonaId == defaultPersona.Id && o.DeviceType == defaultDeviceType);
				if (this.ShouldCreateContent(translationContent, html))
				{
					translationContent = this.CreateContent(contentRepository, translationContent, languageId.Value, defaultPersona.Id, contentManager.Id, defaultDeviceType, html);
					contentRepository.Insert(translationContent);
				}

				return translationContent;
			}
		}

		/// <summary>
		/// The content argument is only the previous revision, used for numbering: null gives 1,
		/// revision 3 gives 4. The new row is published, submitted and approved at the same current
		/// time, and its admin user ids are null when there is no admin context.
		/// </summary>
		private Content CreateContent(IRepository<Content> contentRepository, Content content, Guid languageId, Guid personaId, Guid contentManagerId, string defaultDeviceType, string html)
		{
			var now = DateTimeProvider.Current.Now;

			var revision = content == null ? 1 : content.Revision + 1;

			content = contentRepository.Create();
			content.ContentManagerId = contentManagerId;
			content.PublishToProductionOn = now;
			content.SubmittedForApprovalOn = now;
			content.ApprovedOn = now;

			content.LanguageId = languageId;
			content.PersonaId = personaId;
			content.DeviceType = defaultDeviceType;

			content.Html = html;

			content.CreatedByAdminUserProfileId = AdminContext.Current?.UserProfile?.Id;
			content.ApprovedByAdminUserProfileId = AdminContext.Current?.UserProfile?.Id;
			content.Revision = revision;
			return content;
		}

		/// <summary>
		/// Matches the code case-insensitively against the cached languages; an unmatched code
		/// falls back to the cached default language.
		/// </summary>
		public LanguageDto GetLanguage(string languageCode)
        {
            var languageRepository = this.unitOfWork.GetTypedRepository<ILanguageRepository>();
            var languages = languageRepository.GetCachedLanguages();
            var language = languages.FirstOrDefault(o => o.LanguageCode.EqualsIgnoreCase(languageCode));

            return language ?? languageRepository.GetCachedDefault();
        }

        /// <summary>
        /// Saves all staged changes and then clears the unit of work, so the next batch starts from
        /// an empty local set.
        /// </summary>
        public void ProcessPageBreak()
        {
            this.unitOfWork.Save();
            this.unitOfWork.Clear(true);
        }

        /// <summary>
        /// Named after the owning entity type, e.g. "Category"; the insert is staged, not saved.
        /// </summary>
        private ContentManager CreateContentManager<T>() where T : class, IBusinessObject
        {
            var repository = this.unitOfWork.GetRepository<ContentManager>();
            var entity = repository.Create();
            entity.Name = typeof(T).Name;
            repository.Insert(entity);
            return entity;
        }

        /// <summary>
        /// Natural-key properties are filled by position, so naturalKeys needs at least as many
        /// entries as T has natural keys: fewer throws an IndexOutOfRangeException, and extra
        /// entries are ignored.
        /// </summary>
        private void SetNaturalKeyProperties<T>(T entity, params object[] naturalKeys) where T : class, IBusinessObject
        {
            var propertyInfos = typeof(T).NaturalKeys().ToArray();
            for (var i = 0; i < propertyInfos.Count(); i++)
            {
                propertyInfos[i].SetValue(entity, naturalKeys[i]);
            }
        }

        private void SetContentManagerProperty<T>(T entity) where T : class, IBusinessObject
        {
            // Found by case-insensitive name; types without such a property get no content
            // manager.
            var contentManagerProperty = typeof(T).GetProperties().FirstOrDefault(o => o.Name.Equals("ContentManager", StringComparison.OrdinalIgnoreCase));
            if (contentManagerProperty == null)
            {
                return;
            }

            var contentManager = this.CreateContentManager<T>();
            contentManagerProperty.SetValue(entity, contentManager);
        }

        /// <summary>
        /// No content and empty html gives false; no content with html gives true; existing content
        /// gives true only when its html differs, which includes empty html replacing non-empty
        /// content.
        /// </summary>
        private bool ShouldCreateContent(Content content, string html)
        {
            if (content == null && string.IsNullOrEmpty(html))
            {
                return false;
            }

            if (content == null && !string.IsNullOrEmpty(html))
            {
                return true;
            }

            if (content.Html != html)
            {
                return true;
            }

            return false;
        }
    }
}
