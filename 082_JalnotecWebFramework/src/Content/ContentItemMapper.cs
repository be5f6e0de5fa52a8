/*
 * Copies content items and their fields between view models and data entities in both directions.
 * Mapping a model to an entity loads the existing row by Id, or creates one when the Id is empty,
 * and copies every property. New items are inserted and saved at once so their Id flows back to
 * the model, while new fields are only inserted. Mapping an entity to a model builds a field model
 * directly, or asks the type provider for the item model subtype that matches the stored class
 * name. Every call shares the single unit of work taken at construction.
 */
namespace Jalnotec.WebFramework.Content
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers.Dto;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Providers;
    using System;
    
    public class ContentItemMapper : IContentItemMapper, IDependency
    {
        #region Constructors

        public ContentItemMapper(IContentItemTypeProvider contentItemTypeProvider, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.ContentItemTypeProvider = contentItemTypeProvider;
            // Taken once, so every repository in every Map call comes from the same unit of work.
            // New or loaded entities stay tracked by it until something saves it.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        #endregion

        #region Properties

        protected readonly IContentItemTypeProvider ContentItemTypeProvider;
        protected readonly IUnitOfWork UnitOfWork;

        #endregion

        #region Methods

        /// <summary>
        /// Model to entity for a field. An empty Id creates a new entity; any other Id loads that
        /// entity and overwrites all its values.
        /// </summary>
        public ContentItemField Map(ContentItemFieldModel contentItemFieldModel)
        {
            var repository = this.UnitOfWork.GetRepository<ContentItemField>();

            var contentItemField = contentItemFieldModel.Id == Guid.Empty
                ? repository.Create()
                : repository.Get(contentItemFieldModel.Id);

            contentItemField.ApprovedById = contentItemFieldModel.ApprovedById;
            contentItemField.ApprovedOn = contentItemFieldModel.ApprovedOn;
            contentItemField.BooleanValue = contentItemFieldModel.BooleanValue;
            contentItemField.ContentKey = contentItemFieldModel.ContentKey;
            contentItemField.CreatedById = contentItemFieldModel.CreatedById;
            contentItemField.DateTimeValue = contentItemFieldModel.DateTimeValue;
            contentItemField.DecimalValue = contentItemFieldModel.DecimalValue;
            contentItemField.DeviceType = contentItemFieldModel.DeviceType;
            contentItemField.FieldName = contentItemFieldModel.FieldName;
            // FieldType is stored as its enum name, and the reverse mapping parses that name back.
            contentItemField.FieldType = contentItemFieldModel.FieldType.ToString();
            // Copying the model's Id leaves a new entity's Id empty, which the insert check below
            // relies on.
            contentItemField.Id = contentItemFieldModel.Id;
            contentItemField.IntValue = contentItemFieldModel.IntValue;
            contentItemField.IsRetracted = contentItemFieldModel.IsRetracted;
            contentItemField.IsSharedField = contentItemFieldModel.IsSharedField;
            contentItemField.LanguageId = contentItemFieldModel.LanguageId;
            // Language and persona navigation properties are loaded to match their ids and set to
            // null when the id is missing, so the id and the entity never disagree.
            contentItemField.Language = contentItemField.LanguageId.HasValue ? this.UnitOfWork.GetRepository<Language>().Get(contentItemField.LanguageId.Value) : null;
            // The object value is stored as JSON bytes and turned back into an object by the
            // reverse mapping.
            contentItemField.ObjectValue = contentItemFieldModel.ObjectValue.ToByteArrayUsingJson();
            contentItemField.PersonaId = contentItemFieldModel.PersonaId;
            contentItemField.Persona = contentItemField.PersonaId.HasValue ? this.UnitOfWork.GetRepository<Persona>().Get(contentItemField.PersonaId.Value) : null;
            contentItemField.PublishOn = contentItemFieldModel.PublishOn;
            contentItemField.StringValue = contentItemFieldModel.StringValue;
            contentItemField.SubmittedForApprovalOn = contentItemFieldModel.SubmittedForApprovalOn;
            contentItemField.IsRollback = contentItemFieldModel.IsRollback;

            // New fields are inserted but not saved here. They reach the database when the shared
            // unit of work is next saved, for example when a new content item is mapped.
            if (contentItemField.Id == Guid.Empty)
            {
                repository.Insert(contentItemField);
            }

            return contentItemField;
        }

        /// <summary>
        /// Entity to model for a field. CreatedOn is copied here but has no counterpart in the
        /// model-to-entity direction.
        /// </summary>
        public ContentItemFieldModel Map(ContentItemField contentItemField)
        {
            var contentItemFieldModel = new ContentItemFieldModel
            {
                ApprovedById = contentItemField.ApprovedById,
                ApprovedOn = contentItemField.ApprovedOn,
                BooleanValue = contentItemField.BooleanValue,
                ContentKey = contentItemField.ContentKey,
                CreatedById = contentItemField.CreatedById,
                DateTimeValue = contentItemField.DateTimeValue,
                DecimalValue = contentItemField.DecimalValue,
                DeviceType = contentItemField.DeviceType,
                FieldName = contentItemField.FieldName,
                FieldType = (FieldType)Enum.Parse(typeof(FieldType), contentItemField.FieldType),
                Id = contentItemField.Id,
                IntValue = contentItemField.IntValue,
                IsRetracted = contentItemField.IsRetracted,
                IsSharedField = contentItemField.IsSharedField,
                LanguageId = contentItemField.LanguageId,
                ObjectValue = contentItemField.ObjectValue.ToObjectUsingJson(),
                PersonaId = contentItemField.PersonaId,
                CreatedOn = contentItemField.CreatedOn,
                PublishOn = contentItemField.PublishOn,
                StringValue = contentItemField.StringValue,
                SubmittedForApprovalOn = contentItemField.SubmittedForApprovalOn,
                IsRollback = contentItemField.IsRollback
            };

            return contentItemFieldModel;
        }

        /// <summary>
        /// Model to entity for a content item, following the same create-or-load rule as fields.
        /// </summary>
        public ContentItem Map(ContentItemModel contentItemModel)
        {
            var repository = this.UnitOfWork.GetRepository<ContentItem>();

            var contentItem = contentItemModel.Id == Guid.Empty
                ? repository.Create()
                : repository.Get(contentItemModel.Id);

            contentItem.ApprovedOn = contentItemModel.ApprovedOn;
            contentItem.ApprovedById = contentItemModel.ApprovedById;
            // The class is taken from the model's runtime type, so a subclass model stores its own
            // type name, and reading the entity back recreates that subtype.
            contentItem.Class = contentItemModel.GetType().Name;
            contentItem.ContentKey = contentItemModel.ContentKey;
            contentItem.CreatedById = contentItemModel.CreatedById;
            contentItem.Id = contentItemModel.Id;
            contentItem.IsPage = contentItemModel.IsPage;
            contentItem.IsRetracted = contentItemModel.IsRetracted;
            contentItem.IsTemplate = contentItemModel.IsTemplate;
            contentItem.LinkedToContentKey = contentItemModel.LinkedToContentKey;
            contentItem.Name = contentItemModel.Name;
            contentItem.PageContentKey = contentItemModel.PageContentKey;
            contentItem.ParentKey = contentItemModel.ParentKey;
            contentItem.Path = contentItemModel.Path;
            contentItem.PublishOn = contentItemModel.PublishOn;
            contentItem.SortOrder = contentItemModel.SortOrder;
            contentItem.SyncLinkedToChildren = contentItemModel.SyncLinkedToChildren;
            contentItem.SubmittedForApprovalOn = contentItemModel.SubmittedForApprovalOn;
            contentItem.TemplateContentKey = contentItemModel.TemplateContentKey;
            contentItem.TemplateView = contentItemModel.TemplateView;
            contentItem.WebsiteId = contentItemModel.WebsiteId;
            contentItem.Zone = contentItemModel.Zone;
            contentItem.IsDeleted = contentItemModel.IsDeleted;
            contentItem.UseDefaultTemplate = contentItemModel.UseDefaultTemplate;
            contentItem.VariantKey = contentItemModel.VariantKey;
            contentItem.IsDefaultVariant = contentItemModel.IsDefaultVariant;
            contentItem.RuleManagerId = contentItemModel.RuleManagerId;
            contentItem.ExperimentId = contentItemModel.ExperimentId;
            contentItem.VariantName = contentItemModel.VariantName;
            contentItem.IsRollback = contentItemModel.IsRollback;
            contentItem.IsMobileAppPage = contentItemModel.IsMobileAppPage;

            // A new item is inserted and saved at once, which also writes any fields inserted
            // earlier on the same unit of work. Its Id is then copied back onto the model, so
            // mapping the same model again loads this row instead of inserting a duplicate.
            if (contentItem.Id == Guid.Empty)
            {
                repository.Insert(contentItem);
                this.UnitOfWork.Save();

                contentItemModel.Id = contentItem.Id;
            }

            return contentItem;
        }

        /// <summary>
        /// Entity to model for a content item. The model instance comes from the type provider,
        /// chosen by stored class name and page flag, and then receives every stored property.
        /// </summary>
        public ContentItemModel Map(ContentItem contentItem)
        {
            var contentItemModel = this.ContentItemTypeProvider.CreateForClassName(contentItem.Class, contentItem.IsPage);
            contentItemModel.ApprovedById = contentItem.ApprovedById;
            contentItemModel.ApprovedOn = contentItem.ApprovedOn;
            contentItemModel.ContentKey = contentItem.ContentKey;
            contentItemModel.CreatedById = contentItem.CreatedById;
            contentItemModel.Id = contentItem.Id;
            contentItemModel.IsPage = contentItem.IsPage;
            contentItemModel.IsRetracted = contentItem.IsRetracted;
            contentItemModel.IsTemplate = contentItem.IsTemplate;
            contentItemModel.LinkedToContentKey = contentItem.LinkedToContentKey;
            contentItemModel.Name = contentItem.Name;
            contentItemModel.PageContentKey = contentItem.PageContentKey;
            contentItemModel.ParentKey = contentItem.ParentKey;
            contentItemModel.Path = contentItem.Path;
            contentItemModel.PublishOn = contentItem.PublishOn;
            contentItemModel.SortOrder = contentItem.SortOrder;
            contentItemModel.SubmittedForApprovalOn = contentItem.SubmittedForApprovalOn;
            contentItemModel.SyncLinkedToChildren = contentItem.SyncLinkedToChildren;
            contentItemModel.TemplateContentKey = contentItem.TemplateContentKey;
            contentItemModel.TemplateView = contentItem.TemplateView;
            contentItemModel.WebsiteId = contentItem.WebsiteId;
            contentItemModel.Zone = contentItem.Zone;
            contentItemModel.IsDeleted = contentItem.IsDeleted;
            contentItemModel.UseDefaultTemplate = contentItem.UseDefaultTemplate;
            contentItemModel.VariantKey = contentItem.VariantKey;
            contentItemModel.IsDefaultVariant = contentItem.IsDefaultVariant;
            contentItemModel.RuleManagerId = contentItem.RuleManagerId;
            contentItemModel.ExperimentId = contentItem.ExperimentId;
            contentItemModel.VariantName = contentItem.VariantName;
            contentItemModel.IsRollback = contentItem.IsRollback;
            contentItemModel.IsMobileAppPage = contentItem.IsMobileAppPage;

            return contentItemModel;
        }
        #endregion
    }
}
