/*
 * Copies legacy web page content into content item fields for the content system. Each public
 * entry point finds a `WebPageContent` by website id and name and checks that it has usable HTML
 * through `HasValidContent`; otherwise it returns without changes. `AddFields` then deletes the
 * target field row and inserts one `ContentItemField` per distinct language, persona and device
 * combination, taken from the newest matching `Content` revision. Deletes and inserts go through
 * the same unit of work and are persisted by one `Save` call at the end of each entry point.
 */
namespace Jalnotec.ContentLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class WebPageContentConverter : IWebPageContentConverter, IDependency
    {
        protected readonly IContentCreatorHelper ContentCreatorHelper;
        /// <summary>
        /// Obtained once in the constructor and shared by every query, delete and insert, so one
        /// `Save` commits all of them together.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        public WebPageContentConverter(IUnitOfWorkFactory unitOfWorkFactory, IContentCreatorHelper contentCreatorHelper)
        {
            this.ContentCreatorHelper = contentCreatorHelper;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Creates a new rich content widget in `zone` under `parentContentKey` and fills its
        /// "Body" field from the named web page content; nothing is created when no valid content
        /// exists.
        /// </summary>
        public void CreateRichContentForName(string webPageContentName, Guid websiteId, int parentContentKey, DateTimeOffset publishOn, string zone)
        {
            var webPageContent = this.UnitOfWork.GetRepository<WebPageContent>().GetTable().FirstOrDefault(o => o.Website.Id == websiteId && o.Name == webPageContentName);
            if (!this.HasValidContent(webPageContentName, webPageContent))
            {
                return;
            }

            var richContentWidget = this.ContentCreatorHelper.InitializeItem<Widgets.RichContent>(zone, parentContentKey, "Standard");
            // Saved before `AddFields` because `AddFields` looks up and deletes the "Body" row by
            // the widget's `ContentKey`; it throws when no such row exists.
            this.ContentCreatorHelper.SaveItem(richContentWidget, publishOn);
            this.AddFields(publishOn, richContentWidget.ContentKey, webPageContent, "Body");

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Replaces the field `fieldName` on an existing content item with the named web page
        /// content; it throws from `AddFields` when that item has no such field.
        /// </summary>
        public void CreateContentItemField(string webPageContentName, Guid websiteId, int contentKey, DateTimeOffset publishOn, string fieldName)
        {
            var webPageContent = this.UnitOfWork.GetRepository<WebPageContent>().GetTable().FirstOrDefault(o => o.Website.Id == websiteId && o.Name == webPageContentName);
            if (!this.HasValidContent(webPageContentName, webPageContent))
            {
                return;
            }

            this.AddFields(publishOn, contentKey, webPageContent, fieldName);

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Returns false for a missing record, or when every `Content` row of its content manager
        /// has blank HTML or HTML equal to the page content name ignoring case. An empty row set
        /// also yields false, because `All` is true for an empty sequence.
        /// </summary>
        private bool HasValidContent(string webPageContentName, WebPageContent webPageContent)
        {
            if (webPageContent == null)
            {
                return false;
            }

            var contents = this.UnitOfWork.GetRepository<Content>().GetTable().Where(o => o.ContentManagerId == webPageContent.ContentManagerId).ToList();

            if (contents.All(o => o.Html.IsBlank()))
            {
                return false;
            }

            if (contents.All(o => o.Html.IsBlank() || o.Html.EqualsIgnoreCase(webPageContentName)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Throws `InvalidOperationException` before any change is made when the field does not
        /// exist. Otherwise it deletes that field and then inserts replacement rows.
        /// </summary>
        private void AddFields(DateTimeOffset publishOn, int contentKey, WebPageContent webPageContent, string fieldName)
        {
            var contentItemFieldRepository = this.UnitOfWork.GetRepository<ContentItemField>();
            var currentField = contentItemFieldRepository.GetTable().FirstOrDefault(o => o.ContentKey == contentKey && o.FieldName == fieldName);
            if (currentField == null)
            {
                throw new InvalidOperationException($"There was no field found named '{fieldName}' on the contentItem with a key of {contentKey}. An invalid field name was probably passed into CreateContentItemFieldFromOldContentIfItExists.");
            }

            contentItemFieldRepository.Delete(currentField);

            var addedLanguagePersonaKeys = new List<string>();

            var contents = this.UnitOfWork.GetRepository<Content>().GetTable().Where(o => o.ContentManagerId == webPageContent.ContentManagerId).ToList();

            // Skips blank HTML and HTML equal to the record's own name. Rows with no
            // `PublishToProductionOn` sort as `MaxValue`, so they come first, and ties go to the
            // higher `Revision`. The first row seen for each key wins: with an unpublished row and
            // a published row for the same language, persona and device, only the unpublished row
            // is copied.
            foreach (var content in contents.Where(o => !o.Html.IsBlank() && !o.Html.EqualsIgnoreCase(webPageContent.Name)).OrderByDescending(o => o.PublishToProductionOn ?? DateTimeOffset.MaxValue).ThenByDescending(o => o.Revision))
            {
                // Builds a dedup key, with "null" standing for an empty Guid. For example, no
                // language and no persona on device "Mobile" gives "null,null,Mobile". A blank
                // device type stays blank here, even though `AddField` stores it as Desktop.
                var key = (content.LanguageId == Guid.Empty ? "null" : content.LanguageId.ToString()) + "," + (content.PersonaId == Guid.Empty ? "null" : content.PersonaId.ToString()) + "," + content.DeviceType;
                if (addedLanguagePersonaKeys.Contains(key))
                {
                    continue;
                }

                addedLanguagePersonaKeys.Add(key);

                this.AddField(content, contentKey, fieldName, contentItemFieldRepository, publishOn);
            }
        }

        private void AddField(Content content, int contentKey, string fieldName, IRepository<ContentItemField> contentItemFieldRepository, DateTimeOffset publishOn)
        {
            // The id is written only when the language or persona entity is found; otherwise the
            // new field gets a null id.
            var language = this.UnitOfWork.GetRepository<Language>().Get(content.LanguageId);
            var persona = this.UnitOfWork.GetRepository<Persona>().Get(content.PersonaId);
            var contentItemField = new ContentItemField
            {
                FieldName = fieldName,
                ContentKey = contentKey,
                StringValue = content.Html,
                LanguageId = language?.Id,
                PersonaId = persona?.Id,
                DeviceType = content.DeviceType.IsBlank() ? Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType.Desktop.ToString() : content.DeviceType,
                PublishOn = publishOn,
                ApprovedOn = publishOn,
            };

            contentItemFieldRepository.Insert(contentItemField);
        }
    }
}
