/*
 * Creates and publishes content items through the admin service. InitializeItem builds a new,
 * unsaved item of a given model type. That item can be filled in and passed to SaveItem. SaveItem
 * stamps publish and approval dates, moves contextual fields to the default context, saves the
 * item and then refreshes page state for pages.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.TypeConversion;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    public class ContentCreatorHelper : IContentCreatorHelper, IDependency
    {
        protected readonly IAdminService AdminService;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IContentCreatorFactory ContentCreatorFactory;
        protected readonly IPageStateService PageStateService;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IDeleteService DeleteService;

        public ContentCreatorHelper(
            IAdminService adminService,
            IContentContextProvider contentContextProvider,
            IContentCreatorFactory contentCreatorFactory,
            IPageStateService pageStateService,
            IUnitOfWorkFactory unitOfWorkFactory,
            IDeleteService deleteService)
        {
            this.AdminService = adminService;
            this.ContentContextProvider = contentContextProvider;
            this.ContentCreatorFactory = contentCreatorFactory;
            this.PageStateService = pageStateService;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.DeleteService = deleteService;
        }

        /// <summary>
        /// A new, unsaved item of the class T under the parent, on the current website, created by no
        /// administrator.
        /// </summary>
        public T InitializeItem<T>(string zone, int? parentKey, string template = "Standard")
            where T : ContentItemModel
        {
            // The model's class name is used as the content type name. The result is cast to T, so
            // an object of another type throws InvalidCastException. Zone and parentKey place the
            // item, and a null parentKey is passed through unchanged.
            return (T)this.AdminService.CreateContentItem(typeof(T).Name, template, this.ContentContextProvider.CurrentWebsite.Id, null, parentKey, zone);
        }

        public void SaveItem(ContentItemModel contentItemModel, DateTimeOffset publishOn)
        {
            // The item and each of its fields get the same date for both publishing and approval,
            // so the saved content counts as approved from publishOn.
            contentItemModel.PublishOn = publishOn;
            contentItemModel.ApprovedOn = publishOn;
            foreach (var contentItemField in contentItemModel.CurrentContentItemFields.Values)
            {
                contentItemField.PublishOn = publishOn;
                contentItemField.ApprovedOn = publishOn;

                // Only contextual fields are moved to the default language, default persona and
                // default device type; other fields keep their context.
                if (contentItemField.FieldType != FieldType.Contextual)
                {
                    continue;
                }

                // The default language and persona are read for each contextual field. If either
                // is missing, an exception is thrown before the save, and the fields already
                // processed keep their changed values.
                contentItemField.LanguageId = (this.ContentContextProvider.DefaultLanguage ?? throw new Exception("No default language found")).Id;
                contentItemField.PersonaId = (this.ContentContextProvider.DefaultPersona ?? throw new Exception("No default persona found")).Id;
                contentItemField.DeviceType = Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType.Default.ToString();
            }

            this.AdminService.SaveContentItem(contentItemModel);

            // Page state is updated only for pages, after the save, using the item's ContentKey.
            if (contentItemModel.IsPage)
            {
                this.PageStateService.Update(contentItemModel.ContentKey);
            }
        }
    }
}
