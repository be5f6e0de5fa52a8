/*
 * Builds property-by-property copies of content items and content item fields, in both their
 * entity and model forms. CopyBasic carries over identity, placement, variant and value
 * properties. CopyAll calls CopyBasic and then adds the workflow state: publish, approval and
 * submission dates, creator and approver ids, and the retraction flag. Model copies of content
 * items are created through ContentItemTypeProvider, so the copy gets the concrete type registered
 * for its Class.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Providers;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class CopyService : ICopyService, IDependency
    {
        /// <summary>
        /// This is used only by the ContentItemModel overload of CopyBasic, to create an instance
        /// of the right type.
        /// </summary>
        protected readonly IContentItemTypeProvider ContentItemTypeProvider;

        public CopyService(IContentItemTypeProvider contentItemTypeProvider)
        {
            ContentItemTypeProvider = contentItemTypeProvider;
        }

        /// <summary>
        /// This model overload carries CreatedOn in the basic copy, while the entity overload below
        /// leaves it for CopyAll. Workflow fields such as PublishOn and ApprovedOn are not set
        /// here.
        /// </summary>
        public ContentItemFieldModel CopyBasic(ContentItemFieldModel contentItemFieldModel)
        {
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
        /// CreatedOn and the workflow fields stay at their defaults here. Only CopyAll fills them
        /// in.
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
        /// It calls the basic copy first and then layers the workflow fields on top. CreatedOn
        /// already came from CopyBasic for models.
        /// </summary>
        public ContentItemFieldModel CopyAll(ContentItemFieldModel contentItemFieldModel)
        {
            var copy = CopyBasic(contentItemFieldModel);
            copy.PublishOn = contentItemFieldModel.PublishOn;
            copy.ApprovedOn = contentItemFieldModel.ApprovedOn;
            copy.SubmittedForApprovalOn = contentItemFieldModel.SubmittedForApprovalOn;
            copy.CreatedById = contentItemFieldModel.CreatedById;
            copy.ApprovedById = contentItemFieldModel.ApprovedById;
            copy.IsRetracted = contentItemFieldModel.IsRetracted;
            return copy;
        }

        /// <summary>
        /// This mirrors the model CopyAll, except that CreatedOn must be set here because the
        /// entity CopyBasic does not copy it.
        /// </summary>
        public ContentItemField CopyAll(ContentItemField contentItemField)
        {
            var copy = CopyBasic(contentItemField);
            copy.PublishOn = contentItemField.PublishOn;
            copy.ApprovedOn = contentItemField.ApprovedOn;
            copy.SubmittedForApprovalOn = contentItemField.SubmittedForApprovalOn;
            // Without this line, a full entity copy would lose its creation time.
            copy.CreatedOn = contentItemField.CreatedOn;
            copy.CreatedById = contentItemField.CreatedById;
            copy.ApprovedById = contentItemField.ApprovedById;
            copy.IsRetracted = contentItemField.IsRetracted;
            return copy;
        }

        /// <summary>
        /// Class is not assigned afterwards. The copy's type and class come from
        /// CreateForClassName, given the source's Class and IsPage.
        /// </summary>
        public ContentItemModel CopyBasic(ContentItemModel contentItemModel)
        {
            var copy = ContentItemTypeProvider.CreateForClassName(contentItemModel.Class, contentItemModel.IsPage);
            copy.TemplateView = contentItemModel.TemplateView;
            copy.SortOrder = contentItemModel.SortOrder;
            copy.ContentKey = contentItemModel.ContentKey;
            copy.ParentKey = contentItemModel.ParentKey;
            copy.PageContentKey = contentItemModel.PageContentKey;
            copy.Zone = contentItemModel.Zone;
            copy.Path = contentItemModel.Path;
            // IsPage is assigned again even though it was already passed to the factory, so the
            // copy's flag always matches the source.
            copy.IsPage = contentItemModel.IsPage;
            copy.IsTemplate = contentItemModel.IsTemplate;
            copy.WebsiteId = contentItemModel.WebsiteId;
            copy.TemplateContentKey = contentItemModel.TemplateContentKey;
            copy.Name = contentItemModel.Name;
            copy.LinkedToContentKey = contentItemModel.LinkedToContentKey;
            copy.SyncLinkedToChildren = contentItemModel.SyncLinkedToChildren;
            copy.IsDeleted = contentItemModel.IsDeleted;
            copy.UseDefaultTemplate = contentItemModel.UseDefaultTemplate;
            // Only the RuleManagerId and ExperimentId keys are copied for models. The entity
            // overload also assigns the RuleManager and Experiment navigation values.
            copy.RuleManagerId = contentItemModel.RuleManagerId;
            copy.ExperimentId = contentItemModel.ExperimentId;
            copy.IsDefaultVariant = contentItemModel.IsDefaultVariant;
            copy.VariantKey = contentItemModel.VariantKey;
            copy.VariantName = contentItemModel.VariantName;
            copy.IsMobileAppPage = contentItemModel.IsMobileAppPage;
            return copy;
        }

        /// <summary>
        /// It follows the same pattern as the other CopyAll overloads: basic copy first, then
        /// publish, approval, submission, creator, approver and retraction state.
        /// </summary>
        public ContentItemModel CopyAll(ContentItemModel contentItemModel)
        {
            var copy = CopyBasic(contentItemModel);
            copy.PublishOn = contentItemModel.PublishOn;
            copy.ApprovedOn = contentItemModel.ApprovedOn;
            copy.SubmittedForApprovalOn = contentItemModel.SubmittedForApprovalOn;
            copy.CreatedById = contentItemModel.CreatedById;
            copy.ApprovedById = contentItemModel.ApprovedById;
            copy.IsRetracted = contentItemModel.IsRetracted;
            return copy;
        }

        /// <summary>
        /// It relies on the entity CopyBasic below. The method order in the class does not matter.
        /// </summary>
        public ContentItem CopyAll(ContentItem contentItem)
        {
            var copy = CopyBasic(contentItem);
            copy.PublishOn = contentItem.PublishOn;
            copy.ApprovedOn = contentItem.ApprovedOn;
            copy.SubmittedForApprovalOn = contentItem.SubmittedForApprovalOn;
            copy.CreatedById = contentItem.CreatedById;
            copy.ApprovedById = contentItem.ApprovedById;
            copy.IsRetracted = contentItem.IsRetracted;
            return copy;
        }

        public ContentItem CopyBasic(ContentItem contentItem)
        {
            // Unlike the model overload, the entity copy is a plain ContentItem with Class copied
            // as a string, so no type lookup is involved.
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
