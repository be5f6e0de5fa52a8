/*
 * Handles the admin-side lifecycle of content items. New item models get a sort order, keys,
 * template choice, inherited page and template state and a comma-joined ancestry path; saving maps
 * the model and each of its fields onto entities through the shared unit of work. Properties
 * marked with ContentFieldAttribute are found by reflection to produce the ordered fields an
 * editor shows, and their attributes are looked up per field. Name checks only consider the latest
 * scheduled version of each content key. A bulk pass sets the shared flag on existing field rows
 * of page types that declare shared fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Providers;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    using System.Reflection;

    using Jalnotec.Core.Interfaces.Data;

    public class AdminService : BaseContentService, IAdminService, IDependency
    {
        protected readonly IUrlService UrlService;

        protected readonly IContentItemTypeProvider ContentItemTypeProvider;

        protected readonly IContentItemMapper ContentItemMapper;

        protected readonly IContentKeyProvider ContentKeyProvider;

        protected readonly ICookieManager CookieManager;

        /// <summary>
        /// The cookie manager is not a constructor parameter; it is resolved from the global
        /// DependencyLocator when the service is built.
        /// </summary>
        public AdminService(IUnitOfWorkFactory unitOfWorkFactory, IUrlService urlService, IContentItemTypeProvider contentItemTypeProvider, IContentItemMapper contentItemMapper, IContentKeyProvider contentKeyProvider)
            : base(unitOfWorkFactory)
        {
            this.UrlService = urlService;
            this.ContentItemTypeProvider = contentItemTypeProvider;
            this.ContentItemMapper = contentItemMapper;
            this.ContentKeyProvider = contentKeyProvider;
            this.CookieManager = DependencyLocator.Current.GetInstance<ICookieManager>();
        }

        /// <summary>
        /// Returns 512 above the highest sort order among siblings of the same kind under
        /// parentKey, or 0 when there are none (FirstOrDefault of an int). For example, siblings at
        /// 0, 512 and 1024 give 1536.
        /// </summary>
        public int GetNextSortOrder(int parentKey, string zone)
        {
            var contentItems = ContentItemRepository.GetTableAsNoTracking().Where(o => o.ParentKey == parentKey);
            // A blank zone means pages are being ordered; otherwise only non-page items in that
            // zone are counted, with the zone compared case-insensitively.
            if (zone.IsBlank())
            {
                contentItems = contentItems.Where(o => o.IsPage);
            }
            else
            {
                contentItems = contentItems.Where(o => !o.IsPage && o.Zone.ToLower() == zone.ToLower());
            }

            return contentItems.OrderByDescending(o => o.SortOrder).Select(o => o.SortOrder + 512).FirstOrDefault();
        }

        public virtual void SetTemplate(ContentItemModel contentItem, string template)
        {
            // A value such as "Content-42" points at a content item used as the template, so the
            // view is cleared and TemplateContentKey becomes 42. int.Parse throws FormatException
            // if the text after the prefix is not an integer.
            if (!template.IsBlank() && template.StartsWith("Content-"))
            {
                contentItem.TemplateView = string.Empty;
                contentItem.TemplateContentKey = int.Parse(template.Replace("Content-", string.Empty));
            }
            else
            {
                // Any other value is treated as a view name; null is stored as an empty string and
                // any template content key is dropped.
                contentItem.TemplateView = template ?? string.Empty;
                contentItem.TemplateContentKey = null;
            }
        }

        /// <summary>
        /// Builds an unsaved model in a fixed order: keys and template first, then ParentKey, which
        /// must be set before the ancestor walk and UpdatePathAndDepth call FindParent on the item.
        /// </summary>
        public virtual ContentItemModel CreateContentItem(
            string className,
            string template,
            Guid websiteId,
            AdminUserProfile userProfile,
            int? parentKey,
            string zone,
            bool includeContentKey = true,
            bool isDefaultVariant = true)
        {
            var contentItem = this.ContentItemTypeProvider.CreateForClassName(className);
            // Items with no parent start at sort order 0 instead of being placed after siblings.
            contentItem.SortOrder = parentKey.HasValue ? this.GetNextSortOrder(parentKey.Value, zone) : 0;
            contentItem.CreatedById = userProfile?.Id;
            contentItem.Zone = zone ?? string.Empty;
            contentItem.IsPage = contentItem is AbstractPage;
            contentItem.IsTemplate = contentItem is AbstractTemplatePage;
            contentItem.IsDefaultVariant = isDefaultVariant;
            // When includeContentKey is false, ContentKey and VariantKey keep whatever values
            // CreateForClassName gave them.
            if (includeContentKey)
            {
                contentItem.ContentKey = this.ContentKeyProvider.GetNextContentKey();
                // Only pages get a VariantKey, and it comes from the same key sequence as
                // ContentKey, so a page uses two consecutive draws.
                contentItem.VariantKey = contentItem.IsPage ? (int?)this.ContentKeyProvider.GetNextContentKey() : null;
            }

            this.SetTemplate(contentItem, template);

            if (parentKey != null)
            {
                contentItem.ParentKey = parentKey;
            }

            // A page is its own page, so PageContentKey equals its ContentKey.
            if (contentItem.IsPage)
            {
                contentItem.PageContentKey = contentItem.ContentKey;
            }
            else
            {
                // Non-page items climb through non-page ancestors to the nearest page. They
                // inherit that page's ContentKey and its IsTemplate flag. If no page is reached,
                // both keep their current values.
                var parent = this.FindParent(contentItem);
                while (parent != null && !parent.IsPage)
                {
                    parent = this.FindParent(parent);
                }

                if (parent != null)
                {
                    contentItem.PageContentKey = parent.ContentKey;
                    contentItem.IsTemplate = parent.IsTemplate;
                }
            }

            // Templates are not bound to a website, so WebsiteId is null for them and the given
            // websiteId for everything else.
            contentItem.WebsiteId = contentItem.IsTemplate ? (Guid?)null : websiteId;

            if (template.IsBlank())
            {
                contentItem.UseDefaultTemplate = true;
            }

            // Path is computed only after ParentKey and VariantKey are set; for non-pages the call
            // returns without changes.
            this.UpdatePathAndDepth(contentItem);

            // Set default values
            var propertyInfos = contentItem.GetType().GetProperties();
            // Each content-field property with both accessors is read and written back with its
            // own value, which runs the setter. GetSortedContextualFields relies on the same round
            // trip to create the item's entry in CurrentContentItemFields.
            foreach (var propertyInfo in propertyInfos)
            {
                var attribute = propertyInfo.GetCustomAttributes(typeof(ContentFieldAttribute), false).Cast<ContentFieldAttribute>().FirstOrDefault();
                if (attribute != null && propertyInfo.CanWrite && propertyInfo.CanRead)
                {
                    propertyInfo.SetValue(contentItem, propertyInfo.GetValue(contentItem));
                }
            }

            return contentItem;
        }

        /// <summary>
        /// Returns the entity mapped from the model after the unit of work is saved.
        /// </summary>
        public virtual ContentItem SaveContentItem(ContentItemModel contentItemModel)
        {
            var contentItem = this.ContentItemMapper.Map(contentItemModel);

            // A field whose Id is Guid.Empty has no saved row yet. When any such field exists,
            // fields backing SharedFieldAttribute properties are flagged as shared before mapping.
            // Fields that are not in the dictionary are left alone.
            if (contentItemModel.CurrentContentItemFields.Any(o => o.Value.Id == Guid.Empty))
            {
                var sharedPropertyNames = contentItemModel.GetType().GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(SharedFieldAttribute))).Select(o => o.Name);
                foreach (var sharedPropertyName in sharedPropertyNames)
                {
                    ContentItemFieldModel field;
                    if (contentItemModel.CurrentContentItemFields.TryGetValue(sharedPropertyName, out field))
                    {
                        field.IsSharedField = true;
                    }
                }
            }

            // Every current field is mapped before the single UnitOfWork.Save, so the item and its
            // fields are written together.
            foreach (var contentItemField in contentItemModel.CurrentContentItemFields.Values)
            {
                this.ContentItemMapper.Map(contentItemField);
            }

            this.UnitOfWork.Save();

            // Only page saves rebuild the URL key map; other items leave it untouched.
            if (contentItemModel is AbstractPage)
            {
                this.UrlService.RefreshUrlKeyMap();
            }

            return contentItem;
        }

        public IEnumerable<ContentItemFieldModel> GetSortedContextualFields(ContentItemModel contentItemModel)
        {
            var output = new List<ContentItemFieldModel>();
            var sortOrders = new Dictionary<string, int>();

            // The mobile-app cookie must equal "true", ignoring case, for HideForMobile fields to
            // be dropped.
            bool isMobile = this.CookieManager.Get("cms_IsMobileApp").EqualsIgnoreCase("true");

            foreach (var propertyInfo in contentItemModel.GetType().GetProperties())
            {
                var contentFieldAttribute = propertyInfo.GetCustomAttributes(typeof(ContentFieldAttribute), false).Cast<ContentFieldAttribute>().FirstOrDefault();
                if (contentFieldAttribute == null)
                {
                    continue;
                }

                if (isMobile && contentFieldAttribute.HideForMobile)
                {
                    continue;
                }

                // Fields flagged HideForCreatableContent are hidden on any model implementing
                // ICreatableContent.
                if (contentFieldAttribute.HideForCreatableContent && contentItemModel is ICreatableContent)
                {
                    continue;
                }

                sortOrders.Add(propertyInfo.Name, contentFieldAttribute.SortOrder);

                ContentItemFieldModel field;
                contentItemModel.CurrentContentItemFields.TryGetValue(propertyInfo.Name, out field);
                // If the model has no field entry yet, the property is read and written back so
                // its setter can create one. A property lacking a getter or setter cannot do this
                // and raises InvalidOperationException.
                if (field == null)
                {
                    if (!propertyInfo.CanRead)
                    {
                        throw new InvalidOperationException("The property " + propertyInfo.Name + " on the ContentItemModel " + contentItemModel.GetType() + " did not have a getter.");
                    }

                    if (!propertyInfo.CanWrite)
                    {
                        throw new InvalidOperationException("The property " + propertyInfo.Name + " on the ContentItemModel " + contentItemModel.GetType() + " did not have a setter.");
                    }

                    propertyInfo.SetValue(contentItemModel, propertyInfo.GetValue(contentItemModel));
                    contentItemModel.CurrentContentItemFields.TryGetValue(propertyInfo.Name, out field);
                }

                // If the round trip still produced no entry, the setter did not register the
                // field, and the method stops with an exception rather than return an incomplete
                // list.
                if (field == null)
                {
                    throw new InvalidOperationException("No ContentItemFieldModel was created for the property " + propertyInfo.Name + " on the ContentItemModel " + contentItemModel.GetType() + " this usually indicates that the setter on the property is not calling SetValue.");
                }

                // The shared flag is reset from the attribute on every call, overriding whatever
                // value the field carried.
                field.IsSharedField = Attribute.IsDefined(propertyInfo, typeof(SharedFieldAttribute));

                var contentFieldGroupAttribute = propertyInfo.GetCustomAttributes(typeof(ContentFieldGroupAttribute), false).Cast<ContentFieldGroupAttribute>().FirstOrDefault();
                if (contentFieldGroupAttribute != null)
                {
                    field.GroupLabel = contentFieldGroupAttribute.Label;
                }

                output.Add(field);
            }

            // Fields are ordered by their attribute SortOrder; a field whose name is missing from
            // the dictionary sorts last at int.MaxValue. OrderBy is stable, so equal sort orders
            // keep reflection order.
            return output.OrderBy(o => sortOrders.TryGetValue(o.FieldName, out var sortOrder) ? sortOrder : int.MaxValue);
        }

        public string GetTemplateFor(ContentItemModel contentItemModel, ContentItemFieldModel contentItemFieldModel)
        {
            return this.GetContentFieldAttributeFor(contentItemModel, contentItemFieldModel).Template;
        }

        public ContentFieldAttribute GetContentFieldAttributeFor(ContentItemModel contentItemModel, ContentItemFieldModel contentItemFieldModel)
        {
            // The property is matched to the field name case-insensitively, and the first match
            // wins. A matched property without ContentFieldAttribute leads to the exception below.
            var attribute = contentItemModel.GetType().GetProperties().FirstOrDefault(o => o.Name.EqualsIgnoreCase(contentItemFieldModel.FieldName)).GetCustomAttributes(typeof(ContentFieldAttribute), false).Cast<ContentFieldAttribute>().FirstOrDefault();

            if (attribute != null)
            {
                return attribute;
            }

            throw new InvalidOperationException("No ContentFieldAttribute was found on the contentItemModel " + contentItemModel.Id + " of type " + contentItemModel.GetType() + " for the field " + contentItemFieldModel.FieldName);
        }

        /// <summary>
        /// Returns every page-type dependency attribute on the matching property, or an empty
        /// sequence when it has none.
        /// </summary>
        public IEnumerable<ContentPageTypeDependencyAttribute> GetContentPageTypeDependencyAttributeFor(ContentItemModel contentItemModel, ContentItemFieldModel contentItemFieldModel)
        {
            return contentItemModel.GetType().GetProperties().FirstOrDefault(o => o.Name.EqualsIgnoreCase(contentItemFieldModel.FieldName)).GetCustomAttributes(typeof(ContentPageTypeDependencyAttribute), false).Cast<ContentPageTypeDependencyAttribute>();
        }

        /// <summary>
        /// Same case-insensitive property lookup as above, but materialised into a list of field
        /// dependency attributes.
        /// </summary>
        public IList<ContentFieldDependencyAttribute> GetContentFieldDependencyAttributesFor(ContentItemModel contentItemModel, ContentItemFieldModel contentItemFieldModel)
        {
            return contentItemModel.GetType().GetProperties().FirstOrDefault(o => o.Name.EqualsIgnoreCase(contentItemFieldModel.FieldName)).GetCustomAttributes(typeof(ContentFieldDependencyAttribute), false).Cast<ContentFieldDependencyAttribute>().ToList();
        }

        public bool IsNameInUse(
            int? variantKey,
            int? contentKey,
            string name,
            Guid? websiteId = null)
        {
            var contentItemsTable = this.ContentItemRepository.GetTable();
            // A row counts only if it is not retracted and not in an experiment, and either has no
            // PublishOn or is the latest scheduled version of its ContentKey. For example, rows of
            // key 7 published on day 1 and day 5 leave only the day-5 row in play.
            var contentItemsToCheck = contentItemsTable
                .Where(o => o.Name == name
                            && !o.IsRetracted
                            && !o.ExperimentId.HasValue
                            && (o.PublishOn == null
                                || !contentItemsTable.Any(p => p.ContentKey == o.ContentKey
                                                               && p.PublishOn > o.PublishOn)));

            // Rows of the same variant are excluded, so an item never conflicts with its own
            // versions.
            if (variantKey.HasValue)
            {
                contentItemsToCheck = contentItemsToCheck.Where(o => o.VariantKey != variantKey);
            }

            // Without a websiteId, names are checked across all websites.
            if (websiteId.HasValue)
            {
                contentItemsToCheck = contentItemsToCheck.Where(o => o.WebsiteId == websiteId.Value);
            }

            return contentItemsToCheck.Any();
        }

        public bool IsVariantNameInUse(
            int? variantKey,
            int? contentKey,
            string variantName)
        {
            var contentItemsTable = this.ContentItemRepository.GetTable();
            // Variant names are unique only within one VariantKey, using the same latest-version
            // rule as IsNameInUse.
            var contentItemsToCheck = contentItemsTable
                .Where(o => o.VariantName == variantName
                            && o.VariantKey == variantKey
                            && !o.IsRetracted
                            && (o.PublishOn == null
                                || !contentItemsTable.Any(p => p.ContentKey == o.ContentKey
                                                               && p.PublishOn > o.PublishOn)));

            // The item's own ContentKey is excluded so that renaming does not clash with itself.
            if (contentKey.HasValue)
            {
                contentItemsToCheck = contentItemsToCheck.Where(o => o.ContentKey != contentKey.Value);
            }

            return contentItemsToCheck.Any();
        }

        /// <summary>
        /// Path is the comma-joined VariantKeys from the root page down to this page. For a root
        /// with 10, a child with 20 and this page with 30, the result is "10,20,30". Non-pages are
        /// left unchanged.
        /// </summary>
        public void UpdatePathAndDepth(IContentItem contentItem)
        {
            if (!contentItem.IsPage)
            {
                return;
            }

            var path = contentItem.VariantKey?.ToString() ?? string.Empty;

            var parentContentItem = this.FindParent(contentItem);
            while (parentContentItem != null)
            {
                // Each ancestor is prepended, so the root ends up first; an ancestor without a
                // VariantKey leaves an empty segment.
                path = parentContentItem.VariantKey?.ToString() + "," + path;
                parentContentItem = this.FindParent(parentContentItem);
            }

            contentItem.Path = path;
        }

        /// <summary>
        /// Same path rule as the overload above, but parents are looked up with the supplied
        /// contentItemsOnPage list passed to FindParent.
        /// </summary>
        public void UpdatePathAndDepth(IContentItem contentItem, IList<ContentItem> contentItemsOnPage)
        {
            if (!contentItem.IsPage)
            {
                return;
            }

            var path = contentItem.VariantKey?.ToString() ?? string.Empty;

            var parentContentItem = this.FindParent(contentItem, contentItemsOnPage);
            while (parentContentItem != null)
            {
                path = parentContentItem.VariantKey?.ToString() + "," + path;
                parentContentItem = this.FindParent(parentContentItem, contentItemsOnPage);
            }

            contentItem.Path = path;
        }

        /// <summary>
        /// Sets the shared flag on existing field rows for every non-template page whose type
        /// declares SharedFieldAttribute properties.
        /// </summary>
        public void UpdateSharedFields()
        {
            var sharedFieldMapping = new Dictionary<string, IList<string>>();
            var contentItemTypes = DependencyLocator.Current.GetInstance<IContentItemTypeProvider>().GetTypes(typeof(AbstractPage));
            foreach (var contentItemType in contentItemTypes)
            {
                // Get the list of shared fields
                var fields = contentItemType.GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(SharedFieldAttribute))).Select(o => o.Name).ToList();
                if (fields.Any())
                {
                    // The map is keyed by the type's simple Name, which is later matched against
                    // the Class column of stored items.
                    sharedFieldMapping[contentItemType.Name] = fields;
                }
            }

            // Distinct (Class, ContentKey) pairs collapse the many versions of a page into one key
            // per page, grouped by class.
            var contentItems = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetTable()
                .Where(o => o.IsPage && !o.IsTemplate)
                .Select(o => new { o.Class, o.ContentKey })
                .Distinct()
                .ToList()
                .ToLookup(o => o.Class);

            var repo = this.UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            foreach (var contentItemType in contentItemTypes)
            {
                // A lookup returns an empty sequence for a class with no stored pages, so this
                // does not throw.
                var contentKeysForPageType = contentItems[contentItemType.Name].Select(o => o.ContentKey).ToList();
                IList<string> sharedFields;
                if (!sharedFieldMapping.TryGetValue(contentItemType.Name, out sharedFields))
                {
                    continue;
                }

                // Only rows not yet flagged are selected, so running the pass again changes
                // nothing already marked.
                var fields = repo.GetTable().Where(o => sharedFields.Contains(o.FieldName) && !o.IsSharedField);

                // The candidate rows are narrowed to this page type's content keys by
                // GetPagedContentItemFields, and each returned field is flagged.
                foreach (var field in repo.GetPagedContentItemFields(fields, contentKeysForPageType))
                {
                    field.IsSharedField = true;
                }
            }
        }
    }
}
