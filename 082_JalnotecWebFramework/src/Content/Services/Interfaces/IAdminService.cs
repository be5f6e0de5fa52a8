/*
 * Declares the administrative operations on content items: creating one from a class name and
 * template for a website, saving a model to its data entity, and setting templates. It also covers
 * reading field metadata attributes and sorted contextual fields, keeping sort order, paths,
 * depths and shared fields up to date, and checking whether a name is already in use.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Models;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface IAdminService : IDependency
    {
        void SetTemplate(ContentItemModel contentItemModel, string template);

        /// <summary>
        /// Both optional flags default to true, so callers that omit them ask for a content key and
        /// a default variant.
        /// </summary>
        ContentItemModel CreateContentItem(
            string className,
            string template,
            Guid websiteId,
            AdminUserProfile userProfile,
            int? parentKey,
            string zone,
            bool includeContentKey = true,
            bool isDefaultVariant = true);

        ContentItem SaveContentItem(ContentItemModel contentItemModel);

        IEnumerable<ContentItemFieldModel> GetSortedContextualFields(ContentItemModel contentItemModel);

        string GetTemplateFor(
          ContentItemModel contentItemModel,
          ContentItemFieldModel contentItemFieldModel);

        ContentFieldAttribute GetContentFieldAttributeFor(
          ContentItemModel contentItemModel,
          ContentItemFieldModel contentItemFieldModel);

        IEnumerable<ContentPageTypeDependencyAttribute> GetContentPageTypeDependencyAttributeFor(
          ContentItemModel contentItemModel,
          ContentItemFieldModel contentItemFieldModel);

        IList<ContentFieldDependencyAttribute> GetContentFieldDependencyAttributesFor(
          ContentItemModel contentItemModel,
          ContentItemFieldModel contentItemFieldModel);

        int GetNextSortOrder(int parentKey, string zone);

        void UpdatePathAndDepth(IContentItem contentItem);

        void UpdatePathAndDepth(IContentItem contentItem, IList<ContentItem> contentItemsOnPage);

        void UpdateSharedFields();

        /// <summary>
        /// websiteId defaults to null; IsVariantNameInUse takes no website at all.
        /// </summary>
        bool IsNameInUse(int? variantKey, int? contentKey, string name, Guid? websiteId = null);

        bool IsVariantNameInUse(int? variantKey, int? contentKey, string variantName);
    }
}
