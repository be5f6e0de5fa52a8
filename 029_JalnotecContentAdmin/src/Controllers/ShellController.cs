/*
 * Serves the content-admin shell. Index gathers the editor's current context (language, device
 * type, persona, content mode, and the websites and languages on offer) into a ShellViewModel. It
 * returns that model as JSON for AJAX calls and as a view otherwise. UpdateContext and
 * SwitchToContentMode write context changes back through the site context service and the mode
 * provider, and return an empty response. The other role-restricted actions run maintenance tasks
 * (clearing or dumping the cache, regenerating page state, marking shared fields) and answer with
 * a plain text message. All data access goes through the unit of work handed to the base class.
 */
namespace Jalnotec.ContentAdmin.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Web.Mvc;

    using Jalnotec.Account.SystemSettings;
    using Jalnotec.ContentAdmin.Models.Shell;
    using Jalnotec.Core;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.Caching;
    using Jalnotec.WebFramework.Attributes;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Jalnotec.WebFramework.Mvc;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    [IgnoresContextLanguageForThreadsCulture]
    [DependencyName("ContentAdmin:Shell")]
    public class ShellController : BaseController
    {
        protected readonly IContentHelper ContentHelper;

        protected readonly IContentModeProvider ContentModeProvider;

        protected readonly ICacheManager CacheManager;

        protected readonly IContentContextProvider ContentContextProvider;

        /// <summary>
        /// Obtained once from the factory in the constructor, so every action on this controller
        /// instance uses the same service.
        /// </summary>
        protected readonly ISiteContextService SiteContextService;

        protected readonly IPageStateService PageStateService;

        protected readonly IAdminService AdminService;

        protected readonly IContentItemRepository ContentItemRepository;

        /// <summary>
        /// EnableMobileApp here decides whether Index runs the content-item query for the mobile
        /// app page URL.
        /// </summary>
        protected readonly SiteConfigurationsGeneralSettings WebsiteSettings;

        public ShellController(
            IContentContextProvider contentContextProvider,
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentHelper contentHelper,
            IContentModeProvider contentModeProvider,
            ICacheManager cacheManager,
            ISiteContextServiceFactory siteContextServiceFactory,
            IPageStateService pageStateService,
            IAdminService adminService,
            IContentItemRepository contentItemRepository,
            SiteConfigurationsGeneralSettings websiteSettings)
            : base(unitOfWorkFactory)
        {
            this.ContentHelper = contentHelper;
            this.ContentModeProvider = contentModeProvider;
            this.CacheManager = cacheManager;
            this.ContentContextProvider = contentContextProvider;
            this.SiteContextService = siteContextServiceFactory.GetSiteContextService();
            this.PageStateService = pageStateService;
            this.AdminService = adminService;
            this.ContentItemRepository = contentItemRepository;
            this.WebsiteSettings = websiteSettings;
        }

        public ActionResult Index(bool resetPersona = false)
        {
            // When the current website's CMS type matches that enum member, compared
            // case-insensitively, none of the shell model is built and a separate response is
            // returned.
            if (SiteContext.Current.WebsiteDto.CmsType.EqualsIgnoreCase(CmsType.Spire.ToString()))
            {
                return this.SpireWebsiteResponse();
            }

            if (resetPersona)
            {
                // Runs before the view model is built, because the model reads CurrentPersona
                // further down.
                this.SiteContextService.SetPersona(null);
            }

            // Only the cookie value "true", in any casing, marks the request as coming from the
            // mobile app.
            var isMobileAppRequest = this.CookieManager.Get("cms_IsMobileApp").EqualsIgnoreCase("true");

            // The mode changes only from Normal to MobileApp. With the cookie set and Normal
            // active, the result is MobileApp. With the cookie set and any other mode active, or
            // with no cookie, the current mode is passed back in unchanged.
            this.ContentModeProvider.SwitchMode(isMobileAppRequest && this.ContentModeProvider.CurrentContentMode == ContentMode.Normal
                                                    ? ContentMode.MobileApp
                                                    : this.ContentModeProvider.CurrentContentMode);

            // The language's HasDeviceSpecificContent and HasPersonaSpecificContent flags decide
            // which device types and personas the shell offers.
            var currentLanguage = this.ContentContextProvider.CurrentLanguage;
            var mobileAppEnabled = this.WebsiteSettings.EnableMobileApp;

            // The Languages query sorts on !IsDefault, and false sorts before true, so the default
            // language comes first and the others follow alphabetically. It selects only Id and
            // Description, and builds the KeyValuePairs in memory after AsEnumerable. Websites are
            // loaded and sorted by name first, and IsArchived is then evaluated on the loaded
            // entities.
            var viewModel = new ShellViewModel
            {
                CurrentLanguageId = currentLanguage.Id,
                CurrentDeviceType = this.ContentContextProvider.CurrentDeviceType.ToString(),
                CurrentPersonaId = this.ContentContextProvider.CurrentPersona.Id,
                CurrentContentMode = this.ContentModeProvider.CurrentContentMode.ToString(),
                Languages = this.UnitOfWork.GetRepository<WebsiteLanguage>().GetTable()
                    .Where(o => o.WebsiteId == this.ContentContextProvider.CurrentWebsite.Id)
                    .OrderBy(o => !o.IsDefault)
                    .ThenBy(o => o.Language.Description)
                    .Select(o => new { o.Language.Id, o.Language.Description })
                    .AsEnumerable()
                    .Select(o => new KeyValuePair<Guid, string>(o.Id, o.Description))
                    .ToList(),
                Websites = this.UnitOfWork.GetRepository<Website>().GetTable()
                    .OrderBy(o => o.Name)
                    .ToList()
                    .Where(o => !o.IsArchived())
                    .Select(o => new KeyValuePair<Guid, string>(o.Id, o.Name))
                    .ToList(),
                DeviceTypes = currentLanguage.HasDeviceSpecificContent
                                ? new[]
                                {
                                    DeviceType.Desktop.ToString(),
                                    DeviceType.Tablet.ToString(),
                                    DeviceType.Phone.ToString()
                                }
                                : Array.Empty<string>(),
                AllowModification = this.ContentContextProvider.IsUserContentEditor,
                CanEditExperiments = this.ContentContextProvider.IsUserExperimentEditor,
                RearrangingPage = false,
                MobileAppEnabled = mobileAppEnabled,
                MobileAppPageUrl = mobileAppEnabled ? this.GetMobileAppPageUrl("Shop") : string.Empty,
            };

            // Archived personas are filtered in memory after the sorted list is loaded, the same
            // way as websites.
            if (currentLanguage.HasPersonaSpecificContent)
            {
                viewModel.Personas = this.UnitOfWork.GetRepository<Persona>().GetTable()
                    .OrderBy(o => o.Name)
                    .ToList()
                    .Where(o => !o.IsArchived())
                    .Select(o => new KeyValuePair<Guid, string>(o.Id, o.Name))
                    .ToList();
            }
            else
            {
                // Without persona-specific content, the list holds only the default persona, so
                // the picker has exactly one entry.
                viewModel.Personas = new List<KeyValuePair<Guid, string>>()
                {
                    new KeyValuePair<Guid, string>(this.ContentContextProvider.DefaultPersona.Id, this.ContentContextProvider.DefaultPersona.Name)
                };
            }

            // AJAX callers receive the same model as JSON, and GET is allowed so the shell can
            // refresh it without a post.
            if (this.Request.IsAjaxRequest())
            {
                return this.JsonResult(viewModel, JsonRequestBehavior.AllowGet);
            }

            return this.View(viewModel);
        }

        public ActionResult UserLogoutWarning()
        {
            return this.PartialView();
        }

        [HttpPost]
        [AuthorizationRequired(
            AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult UpdateContext(Guid? languageId, string deviceType, Guid? personaId)
        {
            if (languageId != null)
            {
                // The language is loaded by id, and the entity's Id is what gets passed to
                // SetLanguage.
                var language = this.UnitOfWork.GetRepository<Language>().Get(languageId.Value);
                this.SiteContextService.SetLanguage(language.Id);
            }

            // Starting from the current device type means a blank deviceType keeps it. A non-blank
            // value is parsed case-sensitively, so "Phone" parses while "phone" makes Enum.Parse
            // throw.
            var currentDeviceType = this.ContentContextProvider.CurrentDeviceType;
            if (!deviceType.IsBlank())
            {
                currentDeviceType = (DeviceType)Enum.Parse(typeof(DeviceType), deviceType);
            }

            // Called on every post, even when neither the device type nor the other arguments
            // changed.
            this.SiteContextService.SetDeviceType(currentDeviceType);

            if (personaId != null)
            {
                this.SiteContextService.ForcePersona(personaId.Value);
            }

            // Ok returns null, which MVC turns into an empty response.
            return this.Ok();
        }

        [HttpPost]
        [AuthorizationRequired(
            AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult SwitchToContentMode(ContentMode contentMode)
        {
            this.ContentModeProvider.SwitchMode(contentMode);
            return this.Ok();
        }

        [AuthorizationRequired(
            AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult ClearCache()
        {
            // Clears whatever the injected ICacheManager holds, not just the entries for the
            // current website.
            this.CacheManager.Clear();
            return this.Content("The Content Cache has been cleared");
        }

        [AuthorizationRequired(
            AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult RedoPageState()
        {
            this.PageStateService.RedoPageState();
            return this.Content("The Page State has been regenerated.");
        }

        [AuthorizationRequired(
            AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult RedoPageStateForKey(int key)
        {
            // The key is passed straight to UpdateAll, and the same message is returned as for a
            // full regeneration.
            this.PageStateService.UpdateAll(key);
            return this.Content($"The Page State has been regenerated.");
        }

        [AuthorizationRequired(
            AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult UpdateSharedFields()
        {
            this.AdminService.UpdateSharedFields();
            return this.Content("The Shared Fields were marked appropriately.");
        }

        [AuthorizationRequired(
             AllowedRoles = new[] { "BRARETIA_ContentEditor", "BRARETIA_ContentApprover", "BRARETIA_ContentAdmin", "BRARETIA_FrontEndDev", "BRARETIA_Implementer" })]
        public ActionResult DisplayCache()
        {
            // The listing only works against MemoryCacheManager, so any other implementation gets
            // a text reply naming its runtime type.
            if (!(this.CacheManager is MemoryCacheManager))
            {
                return this.Content("This will only work with MemoryCacheManager, your current ICacheManager is " + this.CacheManager.GetType());
            }

            var stringBuilder = new StringBuilder();
            // Entries are ordered by key, and each becomes a label followed by a div holding its
            // serialized value.
            foreach (var item in ((IUnsafeEnumerator)this.CacheManager).AsEnumerable().OrderBy(o => o.Key))
            {
                stringBuilder.Append($"<label>{item.Key}</label><div>{this.GetDisplayCacheValue(item.Value)}</div>");
            }

            // The cast to object selects the View(object model) overload, so the markup becomes
            // the view's model and is not read as a view name.
            return this.View((object)stringBuilder.ToString());
        }

        /// <summary>
        /// Serialization failures never escape. The exception message is returned followed by the
        /// value's ToString, and a null value adds nothing after the message.
        /// </summary>
        private string GetDisplayCacheValue(object value)
        {
            try
            {
                return JsonConvert.SerializeObject(value);
            }
            catch (Exception ex)
            {
                return "There was a problem serializing (" + ex.Message + ") " + (value == null ? null : value.ToString());
            }
        }

        private string GetMobileAppPageUrl(string pageName)
        {
            // No-tracking is used because the items are only read to build a URL.
            var contentItemsTable = this.UnitOfWork.GetRepository<ContentItem>()
                .GetTableAsNoTracking();

            // A match must belong to the current website, carry the given name and have no parent.
            // No row sharing its ContentKey may be retracted, so one retracted version excludes
            // the whole item.
            var match = contentItemsTable.FirstOrDefault(o => o.WebsiteId == SiteContext.Current.WebsiteDto.Id && o.Name == pageName && !contentItemsTable.Any(p => o.ContentKey == p.ContentKey && p.IsRetracted) && o.ParentKey == null);

            // With no match, the null-conditional yields an empty key and the URL becomes
            // "/Content/Item/".
            return $"/Content/Item/{match?.ContentKey}";
        }

        private ActionResult Ok()
        {
            return null;
        }

        /// <summary>
        /// A DefaultContractResolver makes Newtonsoft serialize property names exactly as declared,
        /// so the client sees CurrentLanguageId rather than a camel-cased name.
        /// </summary>
        private JsonResult JsonResult(object data, JsonRequestBehavior behavior)
        {
            return this.JsonResult(data, behavior, new JsonSerializerSettings { ContractResolver = new DefaultContractResolver() });
        }
    }
}
