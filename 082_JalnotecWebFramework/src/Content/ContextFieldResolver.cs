/*
 * Writes a value into a content field model and decides whether to edit that row in place or start
 * a new one. ResolveAndSetField compares the new value and the field's stored context with the
 * current request context from IContentContextProvider. A new field, or a changed value whose
 * context no longer matches or that carries a PublishOn date, is replaced by the result of
 * ICopyService.CopyBasic. That new row is stamped with the creator and, for contextual fields, the
 * current language, persona and device. Otherwise the same model is edited and its pending
 * approval is cleared.
 */
using System;
using Jalnotec.Core.Interfaces.Plugins;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content
{
    public class ContextFieldResolver : IContextFieldResolver, IDependency
    {
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly ICopyService CopyService;
        protected readonly IUnitOfWork UnitOfWork;

        public ContextFieldResolver(IContentContextProvider contentContextProvider, ICopyService copyService, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.ContentContextProvider = contentContextProvider;
            this.CopyService = copyService;
            // The unit of work is taken from the factory once, when the resolver is built.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Returns the model that received the value, which may be a different object from the
        /// argument, so callers must use the return value. Example: a saved field with value "A",
        /// no PublishOn and a matching context, given "B", takes the else branch and is edited in
        /// place; the same edit with PublishOn set goes to a copy instead.
        /// </summary>
        public ContentItemFieldModel ResolveAndSetField<T>(ContentItemFieldModel contentItemFieldModel, T value)
        {
            // A field with no value always counts as changed, so IsValueEqual is only consulted
            // when a value exists.
            var valueChanged = !contentItemFieldModel.HasValue() || !contentItemFieldModel.IsValueEqual(value);
            var updateProperties = IncorrectContext(contentItemFieldModel);

            // An empty Id means the field has never been saved, so it always goes down the copy
            // path whatever the value.
            if (contentItemFieldModel.Id == Guid.Empty || (valueChanged && (updateProperties || contentItemFieldModel.PublishOn.HasValue)))
            {
                contentItemFieldModel = this.CopyService.CopyBasic(contentItemFieldModel);
                var adminUserProfile = ContentContextProvider.CurrentUserProfile;
                // The creator is only recorded for users who are a content admin, approver or
                // editor; anyone else leaves CreatedById null.
                if (!ValidUserProfile())
                {
                    adminUserProfile = null;
                }

                contentItemFieldModel.CreatedById = adminUserProfile?.Id;
                // Only contextual fields carry language, persona and device; other field types keep
                // the values copied from the source.
                if (contentItemFieldModel.FieldType == FieldType.Contextual)
                {
                    contentItemFieldModel.LanguageId = ContentContextProvider.CurrentLanguage.Id;
                    // Persona-specific content in the current language selects the current
                    // persona; without it every edit is filed under the default persona.
                    contentItemFieldModel.PersonaId = ContentContextProvider.CurrentLanguage.HasPersonaSpecificContent ? ContentContextProvider.CurrentPersona.Id : ContentContextProvider.DefaultPersona.Id;
                    // Without device-specific content the device is stored as the name of
                    // DeviceType.Default, not the request's device.
                    contentItemFieldModel.DeviceType = !ContentContextProvider.CurrentLanguage.HasDeviceSpecificContent ? DeviceTypeProvider.DeviceType.Default.ToString() : ContentContextProvider.CurrentDeviceType.ToString();
                }
            }
            else
            {
                // This branch also runs when the value is unchanged, so any save through here
                // withdraws a pending approval submission.
                contentItemFieldModel.SubmittedForApprovalOn = null;
            }

            contentItemFieldModel.SetValue(value);
            return contentItemFieldModel;
        }

        /// <summary>
        /// True when a contextual field's stored language, persona or device differs from the current
        /// context, meaning an edit must go to a new row.
        /// </summary>
        private bool IncorrectContext(ContentItemFieldModel contentItemFieldModel)
        {
            // A stored empty device type, or a current device of "Desktop", never counts as a
            // device mismatch, so those cases alone don't force a new row.
            return contentItemFieldModel.FieldType == FieldType.Contextual
                   && (!contentItemFieldModel.LanguageId.HasValue || contentItemFieldModel.LanguageId != ContentContextProvider.CurrentLanguage.Id || (
                       ContentContextProvider.CurrentLanguage.HasPersonaSpecificContent && (!contentItemFieldModel.PersonaId.HasValue || contentItemFieldModel.PersonaId != ContentContextProvider.CurrentPersona.Id)
                       || (ContentContextProvider.CurrentLanguage.HasDeviceSpecificContent && !contentItemFieldModel.DeviceType.EqualsIgnoreCase(ContentContextProvider.CurrentDeviceType.ToString()) && contentItemFieldModel.DeviceType != string.Empty && ContentContextProvider.CurrentDeviceType.ToString() != "Desktop")));
        }
        /// <summary>
        /// True when the current user holds at least one of the three content roles.
        /// </summary>
        private bool ValidUserProfile()
        {
            return ContentContextProvider.IsUserContentAdmin || ContentContextProvider.IsUserContentApprover || ContentContextProvider.IsUserContentEditor;
        }
    }
}
