/*
 * Base content item holding identity, tree keys, publishing metadata and a case-insensitive
 * dictionary of field values. GetValue and SetValue read and write those field models by name, and
 * every write passes through the IContextFieldResolver from the service locator. Per-request
 * values are cached under keys built from the item's Id and a name. GetViewPath builds the Razor
 * view location from IsPage, the class name and TemplateView.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Content;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class ContentItemModel : IContentItem
    {
        public virtual Guid Id { get; set; }

        public virtual Guid? WebsiteId { get; set; }

        public virtual int ContentKey { get; set; }

        public virtual int? ParentKey { get; set; }

        [LinkedField]
        public virtual int? TemplateContentKey { get; set; }

        public virtual int PageContentKey { get; set; }

        public virtual int? VariantKey { get; set; }

        [LinkedField]
        public virtual bool IsPage { get; set; }

        [LinkedField]
        public virtual bool IsTemplate { get; set; }

        public virtual bool IsDefaultVariant { get; set; }

        public virtual Guid? RuleManagerId { get; set; }

        public virtual bool IsDeleted { get; set; }

        public virtual int SortOrder { get; set; }

        [LinkedField]
        public virtual DateTimeOffset? PublishOn { get; set; }

        [LinkedField]
        public virtual DateTimeOffset? ApprovedOn { get; set; }

        [LinkedField]
        public virtual DateTimeOffset? SubmittedForApprovalOn { get; set; }

        [LinkedField]
        public virtual Guid? CreatedById { get; set; }

        [LinkedField]
        public virtual Guid? ApprovedById { get; set; }

        [LinkedField]
        public virtual bool IsRetracted { get; set; }

        public virtual int? LinkedToContentKey { get; set; }

        public virtual bool SyncLinkedToChildren { get; set; }

        [LinkedField]
        [MaxLength(50, ErrorMessage = "Name is too long, limit is 50 characters")]
        public virtual string Name { get; set; } = string.Empty;

        [MaxLength(50, ErrorMessage = "Variant Name is too long, limit is 50 characters")]
        public virtual string VariantName { get; set; } = string.Empty;

        /// <summary>
        /// This is the runtime type's simple name, which AbstractContentCreator matches against
        /// stored items.
        /// </summary>
        public virtual string Class => this.GetType().Name;

        public virtual bool UseDefaultTemplate { get; set; }

        public virtual string Path { get; set; } = string.Empty;

        public virtual string Zone { get; set; } = string.Empty;

        [LinkedField]
        public virtual string TemplateView { get; set; } = string.Empty;

        /// <summary>
        /// Keys ignore case, so "Title" and "title" name the same field.
        /// </summary>
        public virtual Dictionary<string, ContentItemFieldModel> CurrentContentItemFields { get; protected set; } = new Dictionary<string, ContentItemFieldModel>(StringComparer.OrdinalIgnoreCase);

        public virtual T GetValue<T>(string name, T defaultValue, FieldType fieldType)
        {
            // The fieldType argument is not used when reading.
            if (!this.CurrentContentItemFields.ContainsKey(name))
            {
                return defaultValue;
            }

            return this.CurrentContentItemFields[name].GetValue(defaultValue);
        }

        public virtual void SetValue<T>(string name, T value, FieldType fieldType)
        {
            ContentItemFieldModel field;
            if (this.CurrentContentItemFields.ContainsKey(name))
            {
                field = this.CurrentContentItemFields[name];
            }
            else
            {
                // A new field takes the item's current ContentKey and the given fieldType; an
                // existing field keeps the type it already has.
                field = new ContentItemFieldModel
                {
                    FieldName = name,
                    ContentKey = this.ContentKey,
                    FieldType = fieldType
                };
            }
            
            IContextFieldResolver fieldResolver = DependencyLocator.Current.GetInstance<IContextFieldResolver>();

            // The field the resolver returns replaces the stored entry, so the resolver decides
            // the final field object and its value.
            this.CurrentContentItemFields[field.FieldName] = fieldResolver.ResolveAndSetField(field, value);
        }
        protected T GetPerRequestValue<T>(string name)
        {
            // The key joins Id and name, for example "{Id}_Title", so items with the same field
            // names keep separate entries.
            return DependencyLocator.Current.GetInstance<IPerRequestCacheManager>().Get<T>(this.Id + "_" + name);
        }

        protected void SetPerRequestValue<T>(string name, T value)
        {
            DependencyLocator.Current.GetInstance<IPerRequestCacheManager>().Add(this.Id + "_" + name, value);
        }

        public virtual string DisplayName()
        {
            if (!StringExtensions.IsBlank(this.Name))
            {
                return this.Name;
            }

            return this.GetType().Name;
        }

        public virtual string GetViewPath()
        {
            // For example, IsPage true, Class "HomePage" and TemplateView "Standard" give
            // "~/Views/Pages/HomePage/Standard.cshtml".
            return "~/Views/" + (this.IsPage ? "Pages/" : "Widgets/") + this.Class + "/" + this.TemplateView + ".cshtml";
        }
    }
}
