/*
 * Converts each of the current website's WebPage records into a ContentPage under the home page
 * that holds one RichContent widget, whose Body field gets one row per chosen source Content. A
 * page is skipped when a ContentPage with its name already exists, when it has no content manager,
 * when none of its contents has HTML, or when its "/Content/" URL is taken. Items are created
 * through ContentCreatorHelper and body rows are inserted through the repository. Everything is
 * saved once at the end through the unit of work obtained in the constructor, and the method
 * returns a text log of each decision.
 */
namespace Jalnotec.ContentLibrary
{
    using System;
    using System.Linq;
    using System.Text;

    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    using Content = Jalnotec.Data.Entities.Content;

    public class WebPageConverter
    {
        /// <summary>
        /// Obtained once in the constructor and saved only at the end of ToCmsPages.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IContentCreatorHelper ContentCreatorHelper;
        protected readonly IContentHelper ContentHelper;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly IUrlService UrlService;
        protected readonly IContentContextProvider ContentContextProvider;

        public WebPageConverter(
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentCreatorHelper contentCreatorHelper,
            IContentHelper contentHelper,
            IContentCacheKeyProvider contentCacheKeyProvider,
            IUrlService urlService,
            IContentContextProvider contentContextProvider)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentCreatorHelper = contentCreatorHelper;
            this.ContentHelper = contentHelper;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.UrlService = urlService;
            this.ContentContextProvider = contentContextProvider;

            // The key provider is reset here and again at the start of every ToCmsPages call.
            contentCacheKeyProvider.Reset();
        }

        public string ToCmsPages()
        {
            var stringBuilder = new StringBuilder();
            this.ContentCacheKeyProvider.Reset();
            // Fetched once; its ContentKey becomes the parent of every new page. If Page is null,
            // the first creation throws a NullReferenceException, which the catch below does not
            // handle.
            var homePage = this.ContentHelper.GetPage<HomePage>(false, null);
            var contentItemFieldRepository = this.UnitOfWork.GetRepository<ContentItemField>();
            var contentRepository = this.UnitOfWork.GetRepository<Content>();

            stringBuilder.AppendLine("Converting webpages for website - " + this.ContentContextProvider.CurrentWebsite.Name + " (" + this.ContentContextProvider.CurrentWebsite.Id + ")");
            // Pages are processed in name order, so the log lists them alphabetically.
            foreach (var webPage in this.UnitOfWork.GetRepository<WebPage>().GetTable().Where(o => o.WebsiteId == this.ContentContextProvider.CurrentWebsite.Id).OrderBy(o => o.Name).ToList())
            {
                stringBuilder.AppendLine(string.Empty);
                stringBuilder.AppendLine(webPage.Name);

                try
                {
                    if (this.ContentHelper.GetPage(webPage.Name, false)?.Page != null)
                    {
                        stringBuilder.AppendLine("- ContentPage with same name already exists");

                        continue;
                    }

                    if (webPage?.ContentManagerId == null)
                    {
                        stringBuilder.AppendLine("- WebPage has no ContentManager Id.");

                        continue;
                    }

                    var contents = contentRepository.GetTable().Where(o => o.ContentManagerId == webPage.ContentManagerId).ToList();
                    // Also true for an empty list, so a page with no contents is skipped.
                    if (contents.All(o => o.Html.IsBlank()))
                    {
                        stringBuilder.AppendLine("- WebPage has no Content with html");

                        continue;
                    }

                    // E.g. a WebPage named "AboutUs" gets "/Content/AboutUs".
                    var url = "/Content/" + webPage.Name;
                    if (this.UrlService.IsUrlInUse(url, webPage.WebsiteId))
                    {
                        stringBuilder.AppendLine("- An existing content page already uses the url " + url);

                        continue;
                    }

                    stringBuilder.AppendLine("+ Creating ContentPage");

                    var contentPage = this.ContentCreatorHelper.InitializeItem<ContentPage>(null, homePage.Page.ContentKey, "FullPage");
                    contentPage.Name = webPage.Name;
                    contentPage.Title = webPage.Title;
                    contentPage.MetaKeywords = webPage.MetaKeywords;
                    contentPage.MetaDescription = webPage.MetaDescription;
                    contentPage.Url = url;
                    contentPage.WebsiteId = webPage.WebsiteId;

                    // Nulls sort first, and the first item with a value is the earliest publish
                    // date. When no content was published, the current time is used.
                    var performedOn = contents
                        .OrderBy(o => o.PublishToProductionOn)
                        .FirstOrDefault(o => o.PublishToProductionOn.HasValue)?.PublishToProductionOn
                        ?? DateTimeProvider.Current.Now;

                    this.ContentCreatorHelper.SaveItem(contentPage, performedOn);

                    var richContent = this.ContentCreatorHelper.InitializeItem<RichContent>("Content", contentPage.ContentKey, "Standard");
                    this.ContentCreatorHelper.SaveItem(richContent, performedOn);

                    // The Body field found for the new widget is deleted, so the only Body rows
                    // are the ones added below.
                    var bodyItemField = contentItemFieldRepository.GetTable().FirstOrDefault(o => o.ContentKey == richContent.ContentKey && o.FieldName == "Body");
                    contentItemFieldRepository.Delete(bodyItemField);

                    // Every published content adds its own row.
                    foreach (var content in contents.Where(o => o.PublishToProductionOn.HasValue))
                    {
                        this.AddBody(stringBuilder, content, richContent, contentItemFieldRepository);
                    }

                    var combinations = new System.Collections.Generic.List<string>();
                    // Drafts are taken newest first and only one per language, persona and device
                    // combination is kept; an empty Guid is written as "null" in the key. E.g. of
                    // two drafts with the same language, persona and device, only the newer one is
                    // added.
                    foreach (var content in contents.Where(o => !o.PublishToProductionOn.HasValue).OrderByDescending(o => o.CreatedOn))
                    {
                        var key = (content.LanguageId == Guid.Empty ? "null" : content.LanguageId.ToString()) + "," +
                              (content.PersonaId == Guid.Empty ? "null" : content.PersonaId.ToString()) + "," +
                              content.DeviceType;
                        if (combinations.Contains(key))
                        {
                            continue;
                        }

                        combinations.Add(key);

                        this.AddBody(stringBuilder, content, richContent, contentItemFieldRepository);
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // Only the duplicate-name error is logged and skipped. Any other
                    // InvalidOperationException ends the loop before Save, so nothing from the run
                    // is saved.
                    if (!ex.Message.StartsWith("Found more than one ContentItem with the name"))
                    {
                        throw;
                    }

                    stringBuilder.AppendLine("- ContentPage with same name already exists");
                }
            }

            // One save commits every page, widget and body row created in the loop.
            this.UnitOfWork.Save();

            return stringBuilder.ToString();
        }

        private void AddBody(
            StringBuilder stringBuilder,
            Content content,
            RichContent richContent,
            IRepository<ContentItemField> contentItemFieldRepository)
        {
            stringBuilder.AppendLine("+ Creating Revision for ContentId: " + content.Id);

            // PublishOn and ApprovedOn both copy PublishToProductionOn, so rows for drafts have
            // both unset.
            var bodyItemField = new ContentItemField
            {
                FieldName = "Body",
                ContentKey = richContent.ContentKey,
                StringValue = content.Html,
                LanguageId = content.LanguageId,
                PersonaId = content.PersonaId,
                DeviceType = content.DeviceType,
                PublishOn = content.PublishToProductionOn,
                ApprovedOn = content.PublishToProductionOn
            };

            contentItemFieldRepository.Insert(bodyItemField);
        }
    }
}
