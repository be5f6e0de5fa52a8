using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Providers;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    /// <summary>
    /// Copies content items and fields between entity and model forms. CopyBasic leaves out the
    /// approval and publishing state, and CopyAll adds that state on top of CopyBasic.
    /// </summary>
    public class CopyService : ICopyService, IDependency
    {
        protected readonly IContentItemTypeProvider ContentItemTypeProvider;

        public CopyService(IContentItemTypeProvider contentItemTypeProvider)
        {
            ContentItemTypeProvider = contentItemTypeProvider;
        }

        /// <summary>
        /// Unlike the entity CopyBasic, this one copies CreatedOn. The model CopyAll therefore does
        /// not set CreatedOn again.
        /// </summary>
        public ContentItemFieldModel CopyBasic(ContentItemFieldModel contentItemFieldModel)
        {
            // Copies member by member. ObjectValue and other reference-typed members end up shared
            // between the source and the copy.
            return new ContentItemFieldModel()
            {
                ContentKey = contentItemFieldModel.ContentKey,
                FieldName = contentItemFieldModel.FieldName,
                IsSharedField = contentItemFieldModel.IsSharedField,
                FieldType = contentItemFieldModel.FieldType,
                BooleanValue = contentItemFieldModel.BooleanValue,
                DateTimeValue = contentItemFieldModel.DateTimeValue,
                DecimalValue = contentItemFieldModel.DecimalValue,
                IntValue = contentItemFieldModel.IntValue,
                StringValue = contentItemFieldModel.StringValue,
                ObjectValue = contentItemFieldModel.ObjectValue,
                LanguageId = contentItemFieldModel.LanguageId,
                PersonaId = contentItemFieldModel.PersonaId,
                DeviceType = contentItemFieldModel.DeviceType,
                CreatedOn = contentItemFieldModel.CreatedOn
            };
        }

        /// <summary>
        /// CreatedOn is left out here and is set only by CopyAll.
        /// </summary>
        public ContentItemField CopyBasic(ContentItemField contentItemField)
        {
            return new ContentItemField
            {
                ContentKey = contentItemField.ContentKey,
                FieldName = contentItemField.FieldName,
                FieldType = contentItemField.FieldType,
                IsSharedField = contentItemField.IsSharedField,
                BooleanValue = contentItemField.BooleanValue,
                DateTimeValue = contentItemField.DateTimeValue,
                DecimalValue = contentItemField.DecimalValue,
                IntValue = contentItemField.IntValue,
                StringValue = contentItemField.StringValue,
                ObjectValue = contentItemField.ObjectValue,
                LanguageId = contentItemField.LanguageId,
                PersonaId = contentItemField.PersonaId,
                DeviceType = contentItemField.DeviceType
            };
        }

        /// <summary>
        /// Adds publishing, approval, submission, author and retraction state to the basic copy.
        /// Keep this list the same as the entity CopyAll.
        /// </summary>
        public ContentItemFieldModel CopyAll(ContentItemFieldModel contentItemFieldModel)
        {
            var contentItemFieldModel2 = CopyBasic(contentItemFieldModel);
            contentItemFieldModel2.PublishOn = contentItemFieldModel.PublishOn;
            contentItemFieldModel2.ApprovedOn = contentItemFieldModel.ApprovedOn;
            contentItemFieldModel2.SubmittedForApprovalOn = contentItemFieldModel.SubmittedForApprovalOn;
            contentItemFieldModel2.CreatedById = contentItemFieldModel.CreatedById;
            contentItemFieldModel2.ApprovedById = contentItemFieldModel.ApprovedById;
            contentItemFieldModel2.IsRetracted = contentItemFieldModel.IsRetracted;
            return contentItemFieldModel2;
        }

        public ContentItemField CopyAll(ContentItemField contentItemField)
        {
            var contentItemField2 = CopyBasic(contentItemField);
            contentItemField2.PublishOn = contentItemField.PublishOn;
            contentItemField2.ApprovedOn = contentItemField.ApprovedOn;
            contentItemField2.SubmittedForApprovalOn = contentItemField.SubmittedForApprovalOn;
            contentItemField2.CreatedOn = contentItemField.CreatedOn;
            contentItemField2.CreatedById = contentItemField.CreatedById;
            contentItemField2.ApprovedById = contentItemField.ApprovedById;
            contentItemField2.IsRetracted = contentItemField.IsRetracted;
            return contentItemField2;
        }

        /// <summary>
        /// The copy is created through the type provider, so it has the concrete model type for
        /// Class and IsPage rather than the base ContentItemModel. Navigation objects are not
        /// copied, only the RuleManagerId and ExperimentId values.
        /// </summary>
        public ContentItemModel CopyBasic(ContentItemModel contentItemModel)
        {
            var contentItemModel2 = ContentItemTypeProvider.CreateForClassName(contentItemModel.Class, contentItemModel.IsPage);
            contentItemModel2.TemplateView = contentItemModel.TemplateView;
            contentItemModel2.SortOrder = contentItemModel.SortOrder;
            contentItemModel2.ContentKey = contentItemModel.ContentKey;
            contentItemModel2.ParentKey = contentItemModel.ParentKey;
            contentItemModel2.PageContentKey = contentItemModel.PageContentKey;
            contentItemModel2.Zone = contentItemModel.Zone;
            contentItemModel2.Path = contentItemModel.Path;
            contentItemModel2.IsPage = contentItemModel.IsPage;
            contentItemModel2.IsTemplate = contentItemModel.IsTemplate;
            contentItemModel2.WebsiteId = contentItemModel.WebsiteId;
            contentItemModel2.TemplateContentKey = contentItemModel.TemplateContentKey;
            contentItemModel2.Name = contentItemModel.Name;
            contentItemModel2.LinkedToContentKey = contentItemModel.LinkedToContentKey;
            contentItemModel2.SyncLinkedToChildren = contentItemModel.SyncLinkedToChildren;
            contentItemModel2.IsDeleted = contentItemModel.IsDeleted;
            contentItemModel2.UseDefaultTemplate = contentItemModel.UseDefaultTemplate;
            contentItemModel2.RuleManagerId = contentItemModel.RuleManagerId;
            contentItemModel2.ExperimentId = contentItemModel.ExperimentId;
            contentItemModel2.IsDefaultVariant = contentItemModel.IsDefaultVariant;
            contentItemModel2.VariantKey = contentItemModel.VariantKey;
            contentItemModel2.VariantName = contentItemModel.VariantName;
            contentItemModel2.IsMobileAppPage = contentItemModel.IsMobileAppPage;
            return contentItemModel2;
        }

        /// <summary>
        /// CreatedOn is not copied for content item models in either method, so the copy keeps
        /// whatever CreateForClassName set.
        /// </summary>
        public ContentItemModel CopyAll(ContentItemModel contentItemModel)
        {
            var contentItemModel2 = CopyBasic(contentItemModel);
            contentItemModel2.PublishOn = contentItemModel.PublishOn;
            contentItemModel2.ApprovedOn = contentItemModel.ApprovedOn;
            contentItemModel2.SubmittedForApprovalOn = contentItemModel.SubmittedForApprovalOn;
            contentItemModel2.CreatedById = contentItemModel.CreatedById;
            contentItemModel2.ApprovedById = contentItemModel.ApprovedById;
            contentItemModel2.IsRetracted = contentItemModel.IsRetracted;
            return contentItemModel2;
        }

        /// <summary>
        /// The entity CopyBasic copies the RuleManager and Experiment navigation references as well
        /// as their ids. The copy therefore points at the same related objects as the source.
        /// </summary>
        public ContentItem CopyAll(ContentItem contentItem)
        {
            var contentItem2 = CopyBasic(contentItem);
            contentItem2.PublishOn = contentItem.PublishOn;
            contentItem2.ApprovedOn = contentItem.ApprovedOn;
            contentItem2.SubmittedForApprovalOn = contentItem.SubmittedForApprovalOn;
            contentItem2.CreatedById = contentItem.CreatedById;
            contentItem2.ApprovedById = contentItem.ApprovedById;
            contentItem2.IsRetracted = contentItem.IsRetracted;
            return contentItem2;
        }

        /// <summary>
        /// Class is copied but IsRetracted and the publishing dates are not. A basic copy therefore
        /// has default workflow state until CopyAll or the caller sets it.
        /// </summary>
        public ContentItem CopyBasic(ContentItem contentItem)
        {
            return new ContentItem
            {
                Class = contentItem.Class,
                TemplateView = contentItem.TemplateView,
                SortOrder = contentItem.SortOrder,
                ContentKey = contentItem.ContentKey,
                ParentKey = contentItem.ParentKey,
                PageContentKey = contentItem.PageContentKey,
                Zone = contentItem.Zone,
                Path = contentItem.Path,
                IsPage = contentItem.IsPage,
                IsTemplate = contentItem.IsTemplate,
                WebsiteId = contentItem.WebsiteId,
                TemplateContentKey = contentItem.TemplateContentKey,
                Name = contentItem.Name,
                LinkedToContentKey = contentItem.LinkedToContentKey,
                SyncLinkedToChildren = contentItem.SyncLinkedToChildren,
                IsDeleted = contentItem.IsDeleted,
                UseDefaultTemplate = contentItem.UseDefaultTemplate,
                RuleManager = contentItem.RuleManager,
                RuleManagerId = contentItem.RuleManagerId,
                IsDefaultVariant = contentItem.IsDefaultVariant,
                VariantKey = contentItem.VariantKey,
                VariantName = contentItem.VariantName,
                Experiment = contentItem.Experiment,
                ExperimentId = contentItem.ExperimentId,
                IsMobileAppPage = contentItem.IsMobileAppPage
            };
        }
    }
}
