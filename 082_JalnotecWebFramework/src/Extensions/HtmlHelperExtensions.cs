/*
 * Razor view helpers for page rendering and the page-administration shell. PageTitle and
 * ConvertToShellModel read site context, settings and repositories to build a page's title and the
 * admin data for a content item; ConvertToShellModel also pulls in an active or last completed
 * experiment for the page. The asset helpers share per-request state in HttpContext.Items, so each
 * stylesheet or script path is emitted at most once per request. Deferred script paths and inline
 * script blocks wait in that state until RenderDeferredScripts writes them, so that call must come
 * after every RequireScript or Script call in the layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;

using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Content;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Localization;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Plugins.SystemResources;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.SystemSettings;
using Jalnotec.WebFramework.Templating;
using Jalnotec.WebFramework.Theming;


namespace Jalnotec.WebFramework.Extensions
{
    public static class HtmlHelperExtensions
    {
        /// <summary>
        /// Prefix for the per-request Items key of each stylesheet path; the entry only marks the
        /// path as already written.
        /// </summary>
        private const string CssPathKeyPrefix = "_css_path_";

        /// <summary>
        /// Items key of the list of inline script blocks, which hold either Razor templates or
        /// ready HTML strings.
        /// </summary>
        private const string ScriptStringKey = "_script_string_";
        /// <summary>
        /// Prefix for the per-request Items key of each script path; deferred and immediate
        /// requests share this key, so whichever comes first stops the other from emitting the same
        /// path.
        /// </summary>
        private const string ScriptPathKeyPrefix = "_script_path_";
        /// <summary>
        /// Items key of the ordered list of versioned script URLs that RenderDeferredScripts
        /// writes.
        /// </summary>
        private const string ScriptDeferKey = "_defer_scripts_";

        #region Pages Administration

        /// <summary>
        /// Renders the shared zone partial with a ZoneViewModel that pairs the content item with
        /// the zone name.
        /// </summary>
        public static MvcHtmlString Zone(this HtmlHelper htmlHelper, ContentItemModel contentItemModel, string zone)
            => htmlHelper.Partial("/SystemResources/Views/Shared/_Zone.cshtml", new ZoneViewModel
            {
                ContentItemModel = contentItemModel,
                Zone = zone
            });

        public static MvcHtmlString PageTitle(this HtmlHelper htmlHelper, IPage page)
        {
            // A blank PageTitle falls back to the page's Title.
            var pageTitle = page.PageTitle.IsBlank() ? page.Title : page.PageTitle;
            var title = pageTitle;

            var pageTitleSettings = SettingsGroupProvider.Current.Get<PageTitleSettings>();
            // With the site name included, delimiter " | ", page title "About" and site name
            // "Shop", the result is "About | Shop" when SiteNameAfterTitle is set and "Shop |
            // About" when it is not.
            if (pageTitleSettings.IncludeSiteName)
            {
                var delimiter = pageTitleSettings.Delimiter;

                var entityTranslationService = DependencyLocator.Current.GetInstance<IEntityTranslationService>();
                // A Website entity is built from the site DTO's Id and Name so the translation
                // service can look up the localized Name for the current site.
                var website = new Website
                {
                    Id = SiteContext.Current.WebsiteDto.Id,
                    Name = SiteContext.Current.WebsiteDto.Name
                };
                var siteName = entityTranslationService.TranslateProperty(website, o => o.Name);

                title = pageTitleSettings.SiteNameAfterTitle
                    ? pageTitle + delimiter + siteName
                    : siteName + delimiter + pageTitle;
            }

            return new MvcHtmlString(title);
        }

        /// <summary>
        /// Builds the anonymous object the admin shell uses for one content item: its keys,
        /// experiment state, next scheduled publish and unpublish times, and one publish-state
        /// entry per stored ContentPageState row.
        /// </summary>
        public static object ConvertToShellModel(this HtmlHelper htmlHelper, AbstractPage abstractPage, bool isRootVariant)
        {
            var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            // Every state row for the content key is loaded into memory once; the ID lists, the
            // filtered states and publishStates are all derived from this list.
            var contentPageStates = unitOfWork.GetRepository<ContentPageState>().GetTable()
                .Where(o => o.ContentKey == abstractPage.ContentKey)
                .ToList();

            // Distinct language IDs from rows that have one, used to fetch only the languages that
            // publishStates needs names for.
            var languageIds = contentPageStates
                .Where(o => o.LanguageId.HasValue)
                .Select(o => o.LanguageId)
                .Distinct()
                .ToArray();
            var languages = unitOfWork.GetRepository<Language>().GetTable()
                .Where(o => languageIds.Contains(o.Id));

            // Persona IDs are collected the same way, for persona names in publishStates.
            var personaIds = contentPageStates
                .Where(o => o.PersonaId.HasValue)
                .Select(o => o.PersonaId)
                .Distinct()
                .ToArray();
            var personas = unitOfWork.GetRepository<Persona>().GetTable()
                .Where(o => personaIds.Contains(o.Id));

            // An open experiment wins; the last completed one is used only when no open experiment
            // exists, and experimentDetails is null when neither is found.
            var experimentDetails = GetActiveExperimentDetails(abstractPage, unitOfWork)
                ?? GetCompletedExperimentDetails(abstractPage, unitOfWork);

            // The experiment ID goes to createVariantExperimentId only for a found experiment that
            // is not Completed; a completed experiment's ID goes to
            // createVariantExperimentResultId instead, so at most one of the two is set.
            var experimentIdToViewContentResults = experimentDetails is null or { Experiment.Status: nameof(Experiment.StatusType.Completed) } ? null : (Guid?)experimentDetails.Experiment.Id;
            var experimentIdForResults = experimentDetails?.Experiment.Status == nameof(Experiment.StatusType.Completed) ? (Guid?)experimentDetails.Experiment.Id : null;

            var siteContext = SiteContext.Current;

            var currentLanguageId = siteContext.LanguageDto.Id;
            var currentDeviceType = siteContext.DeviceType.ToString();
            var currentPersonaId = siteContext.PersonaDto.Id;
            // A state row with no language, device type or persona matches any current value for
            // that dimension. For example, a row with only LanguageId 2 matches when the current
            // language is 2, whatever the device and persona.
            var filteredContentPageStates = contentPageStates
                .Where(o => (!o.LanguageId.HasValue || o.LanguageId == currentLanguageId)
                    && (o.DeviceType == null || o.DeviceType == currentDeviceType)
                    && (!o.PersonaId.HasValue || o.PersonaId == currentPersonaId));

            return new
            {
                contentItemName = abstractPage.Name + (abstractPage.LinkedToContentKey.HasValue ? " (Linked)" : string.Empty),
                contentKey = abstractPage.ContentKey,
                variantKey = abstractPage.VariantKey,
                linkedToContentKey = isRootVariant ? abstractPage.VariantKey.Value : abstractPage.ContentKey,
                isRootVariant,
                abstractPage.Id,
                allowDelete = abstractPage is not AbstractTemplatePage,
                allowLink = abstractPage is null or { LinkedToContentKey: null },
                createVariantExperimentId = experimentIdToViewContentResults,
                createVariantExperimentResultId = experimentIdForResults,
                experimentMetric = experimentDetails?.Experiment?.Metric ?? string.Empty,
                experimentStatus = experimentDetails?.Experiment?.Status ?? string.Empty,
                experimentName = experimentDetails?.Experiment?.Name ?? string.Empty,
                experimentStatusMessage = experimentDetails?.StatusMessage ?? string.Empty,
                experimentOriginalContentKey = experimentDetails?.Experiment?.OriginalContentKey ?? 0,
                experimentSelectedClickTrackingSelector =
                    abstractPage.ContentKey == experimentDetails?.Experiment?.OriginalContentKey
                        ? experimentDetails?.Experiment?.OriginalClickTrackingSelector
                        : abstractPage.ContentKey == experimentDetails?.Experiment?.Variant1ContentKey
                            ? experimentDetails?.Experiment?.Variant1ClickTrackingSelector
                            : abstractPage.ContentKey == experimentDetails?.Experiment?.Variant2ContentKey
                                ? experimentDetails?.Experiment?.Variant2ClickTrackingSelector
                                : abstractPage.ContentKey == experimentDetails?.Experiment?.Variant3ContentKey
                                    ? experimentDetails?.Experiment?.Variant3ClickTrackingSelector
                                    : string.Empty,
                linkedContentItems = (experimentDetails?.ContentItems ?? new List<ContentItem>()).Select(o => new
                {
                    key = o.ContentKey,
                    value = o.Name
                })
                .ToList(),
                scheduledPublishOn = filteredContentPageStates.Select(o => o.FuturePublishOn)
                    .Where(o => o is not null && o > DateTimeProvider.Current.Now)
                    .OrderBy(o => o.Value)
                    .FirstOrDefault(),
                scheduledUnpublishOn = filteredContentPageStates.Select(o => o.RollbackOn)
                    .Where(o => o is not null && o > DateTimeProvider.Current.Now)
                    .OrderBy(o => o.Value)
                    .FirstOrDefault(),
                publishStates = contentPageStates.Select(o => new
                {
                    languageId = o.LanguageId,
                    languageName = o.LanguageId is not null ? languages.First(p => p.Id == o.LanguageId).Description : string.Empty,
                    isLanguageSpecificContent = o.LanguageId is not null && languages.First(p => p.Id == o.LanguageId).HasPersonaSpecificContent,
                    personaId = o.PersonaId,
                    personaName = o.PersonaId is not null ? personas.First(p => p.Id == o.PersonaId).Name : string.Empty,
                    isPersonaSpecificContent = o.LanguageId is not null && languages.First(p => p.Id == o.LanguageId).HasDeviceSpecificContent,
                    deviceType = o.DeviceType,
                    publishedEffectiveOn = (o.FuturePublishOn <= DateTimeProvider.Current.Now ? o.FuturePublishOn : o.PublishOn).ToString(),
                    futurePublishOn = o.FuturePublishOn > DateTimeProvider.Current.Now ? o.FuturePublishOn.ToString() : null,
                    rollbackOn = o.RollbackOn > DateTimeProvider.Current.Now ? o.RollbackOn.ToString() : null,
                    isUnpublished = o.IsUnpublished,
                    isWaitingForApproval = o.IsWaitingForApproval,
                    isLinked = o.LinkedToContentKey.HasValue
                })
            };
        }

        /// <summary>
        /// Builds details for the open experiment on this content key, with the latest content
        /// items for all of its content keys and a status message. Scheduled experiments get a
        /// start message, Running or Ending ones an end message, and any other status an empty
        /// message.
        /// </summary>
        private static ExperimentDetails? GetActiveExperimentDetails(IContentItem abstractPage, IUnitOfWork unitOfWork)
        {
            var experimentRepository = unitOfWork.GetTypedRepository<IExperimentRepository>();
            var experiment = experimentRepository.GetOpenExperimentByContentKey(abstractPage.ContentKey);
            if (experiment is null) return null;

            var contentKeys = experimentRepository.GetContentKeysForExperiment(experiment);
            var contentItems = unitOfWork.GetTypedRepository<IContentItemRepository>()
                .GetLatestContentItemsByKey(contentKeys);

            var statusMessage = string.Empty;
            if (experiment.Status == nameof(Experiment.StatusType.Scheduled))
            {
                statusMessage = GetExperimentScheduledStatusMessage(experiment.StartOn);
            }

            if (experiment.Status == nameof(Experiment.StatusType.Running) ||
                experiment.Status == nameof(Experiment.StatusType.Ending))
            {
                statusMessage = GetExperimentRunningStatusMessage(experiment);
            }

            return new ExperimentDetails
            {
                Experiment = experiment,
                ContentItems = contentItems,
                StatusMessage = statusMessage
            };
        }

        /// <summary>
        /// Builds details for the last completed experiment on the content key; StatusMessage keeps
        /// its default empty string.
        /// </summary>
        private static ExperimentDetails? GetCompletedExperimentDetails(IContentItem abstractPage, IUnitOfWork unitOfWork)
        {
            var experimentRepository = unitOfWork.GetTypedRepository<IExperimentRepository>();
            var experiment = experimentRepository.GetLastCompletedExperimentByContentKey(abstractPage.ContentKey);
            if (experiment is null) return null;

            var contentKeys = experimentRepository.GetContentKeysForExperiment(experiment);
            var contentItems = unitOfWork.GetTypedRepository<IContentItemRepository>()
                .GetLatestContentItemsByKey(contentKeys);

            return new ExperimentDetails
            {
                Experiment = experiment,
                ContentItems = contentItems
            };
        }

        /// <summary>
        /// Turns the start time into milliseconds since 1970-01-01 UTC for the data-utcDate
        /// attribute that the client formats. A start of 1970-01-01 00:00:01 UTC gives 1000, and a
        /// missing start gives 0.
        /// </summary>
        private static string GetExperimentScheduledStatusMessage(DateTimeOffset? dateTimeOffset)
        {
            var startOnMilliseconds = dateTimeOffset.HasValue
                ? (dateTimeOffset.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds
                : 0;
            return $"This experiment is scheduled to start <span class=\"clientDateTimeWithoutSecondsDisplay\" data-utcDate=\"{startOnMilliseconds}\"></span>.";
        }

        /// <summary>
        /// Builds the message for a Running or Ending experiment from its end condition, using the
        /// same millisecond conversion for EndOn, with 0 when EndOn is missing.
        /// </summary>
        private static string GetExperimentRunningStatusMessage(Experiment experiment)
        {
            var endOnMilliseconds = experiment.EndOn.HasValue
                ? (experiment.EndOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds
                : 0;

            if (experiment.EndCondition == nameof(Experiment.EndConditionType.Either))
            {
                return $"This experiment is active until <span class=\"clientDateTimeWithoutSecondsDisplay\" data-utcDate=\"{endOnMilliseconds}\"></span> or it receives {experiment.NumberOfParticipants} visitors.";
            }
            else if (experiment.EndCondition == nameof(Experiment.EndConditionType.EndDate))
            {
                return $"This experiment is active until <span class=\"clientDateTimeWithoutSecondsDisplay\" data-utcDate=\"{endOnMilliseconds}\"></span>.";
            }
            else if (experiment.EndCondition == nameof(Experiment.EndConditionType.NumberOfParticipants))
            {
                // With a participant-count end condition, an Ending experiment gets a fixed
                // closing message instead of the visitor target.
                return experiment.Status == nameof(Experiment.StatusType.Ending)
                    ? "This experiment will end shortly - no new visitors will be allocated as participants."
                    : $"This experiment is active until it receives {experiment.NumberOfParticipants} visitors.";
            }

            // Any end condition other than Either, EndDate or NumberOfParticipants throws, so new
            // condition values need a branch here.
            throw new ArgumentException($"Unknown End Condition: {experiment.EndCondition}");
        }

        /// <returns>A string containing true or false.</returns>
        public static MvcHtmlString IsCustomErrorEnabled(this HtmlHelper html)
            => new MvcHtmlString(HttpContext.Current.IsCustomErrorEnabled.ToString());

        #endregion

        /// <summary>
        /// Resolves the alias to a partial view, renders it, and wraps the markup in an AngularJS
        /// text/ng-template script whose id is /PartialViews/ followed by the alias, so client
        /// templates can load it by that id.
        /// </summary>
        public static MvcHtmlString PartialViewTemplate(this HtmlHelper htmlHelper, string alias)
        {
            var partialViewName = DependencyLocator.Current.GetInstance<IPartialViewLocator>().GetPartialView(alias);
            var content = DependencyLocator.Current.GetInstance<IPartialViewRenderer>().Render(partialViewName);

            return new MvcHtmlString($"<script type=\"text/ng-template\" id=\"/PartialViews/{alias}\">\r\n    {content}\r\n</script>");
        }

        /// <remarks>
        /// This is not supported when using theme's resource file providers.
        /// To use load partials from a theme, you will want to use the alternate template provider.
        /// </remarks>
        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        public static IHtmlString ThemedPartial(this HtmlHelper html, string partialViewName)
            => html.Partial(FindPartialViewInTheme(html, partialViewName));

        /// <summary>
        /// Asks the themed file locator for the partial's path in the current theme, using the
        /// view's route data.
        /// </summary>
        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        private static string FindPartialViewInTheme(HtmlHelper htmlHelper, string partialViewName)
        {
            return DependencyLocator.Current.GetInstance<IThemedFileLocator>().FindViewInCurrentTheme(partialViewName, htmlHelper.ViewContext.RouteData);
        }

        /// <summary>
        /// Writes the link tag straight to the view's writer, at the point of the first call for a
        /// path in the request; repeat calls for that path write nothing, and the return value is
        /// always empty.
        /// </summary>
        public static MvcHtmlString RequireCss(this HtmlHelper htmlHelper, string cssPath)
        {
            if (htmlHelper.ViewContext.HttpContext.Items[CssPathKeyPrefix + cssPath] == null)
            {
                // The marker is stored before writing, so only the presence of the key matters and
                // its empty value is never read.
                htmlHelper.ViewContext.HttpContext.Items[CssPathKeyPrefix + cssPath] = string.Empty;
                var urlHelper = GetUrlHelper(htmlHelper);
                htmlHelper.ViewContext.Writer.Write(GetCssTag(urlHelper.VersionCacheQueryString(cssPath)));
            }

            return MvcHtmlString.Empty;
        }

        private static string GetCssTag(string cssPath)
            => $"<link type='text/css' rel='stylesheet' href='{cssPath}' />";

        /// <summary>
        /// In deferred mode the versioned URL joins the deferred list for RenderDeferredScripts.
        /// Otherwise the script tag is written at once. In both modes only the first request for a
        /// path in the request has any effect.
        /// </summary>
        public static MvcHtmlString RequireScript(this HtmlHelper htmlHelper, string scriptPath, bool deferRenderingOfTag = true)
        {
            if (deferRenderingOfTag)
            {
                var urlHelper = GetUrlHelper(htmlHelper);
                if (htmlHelper.ViewContext.HttpContext.Items[ScriptPathKeyPrefix + scriptPath] == null)
                {
                    var script = urlHelper.VersionCacheQueryString(scriptPath);
                    htmlHelper.ViewContext.HttpContext.Items[ScriptPathKeyPrefix + scriptPath] = script;
                    AddToDeferList(htmlHelper, ScriptDeferKey, script);
                }
                return MvcHtmlString.Empty;
            }

            // Immediate path: marks the script as emitted and writes its tag at the current
            // position in the view.
            if (htmlHelper.ViewContext.HttpContext.Items[ScriptPathKeyPrefix + scriptPath] == null)
            {
                htmlHelper.ViewContext.HttpContext.Items[ScriptPathKeyPrefix + scriptPath] = string.Empty;
                var urlHelper = GetUrlHelper(htmlHelper);
                htmlHelper.ViewContext.Writer.Write(GetScriptTag(urlHelper.VersionCacheQueryString(scriptPath)));
            }
            return MvcHtmlString.Empty;
        }

        /// <summary>
        /// Blank paths and paths with no file behind them produce nothing; otherwise this behaves
        /// like RequireScript with the same defer flag.
        /// </summary>
        public static MvcHtmlString RequireScriptIfItExists(this HtmlHelper htmlHelper, string scriptPath, bool deferRenderingOfTag = true)
        {
            if (scriptPath.IsBlank())
            {
                return MvcHtmlString.Empty;
            }

            // The existence check is cached across requests under the path plus "_exists", so the
            // file system or resource provider is consulted at most about once a minute per path.
            bool? scriptExists = HttpContext.Current.Cache[scriptPath + "_exists"] as bool?;

            if (!scriptExists.HasValue)
            {
                var fileResourceProvider = DependencyLocator.Current.GetInstance<ILegacySystemResourceFileProvider>();

                // System resource paths are checked through the resource provider; any other path
                // is mapped through the file-system theme provider and checked on disk.
                scriptExists = fileResourceProvider.IsSystemResourcePath(scriptPath)
                    ? fileResourceProvider.FileExists(scriptPath)
                    : File.Exists(DependencyLocator.Current.GetInstance<IFileSystemThemeProvider>().MapPath(scriptPath));

                // Caching for a minute as this is called for every page load and
                // we want to give devs/admins a way to enable/disable the script
                HttpContext.Current.Cache.Add(scriptPath + "_exists", scriptExists, null, DateTimeProvider.Current.Now.LocalDateTime.AddMinutes(1), Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }

            if (!scriptExists.Value)
            {
                return MvcHtmlString.Empty;
            }

            return RequireScript(htmlHelper, scriptPath, deferRenderingOfTag);
        }

        /// <summary>
        /// Creates the list under the given Items key on first use and appends to it, so later
        /// entries render after earlier ones.
        /// </summary>
        private static void AddToDeferList(HtmlHelper htmlHelper, string key, string scriptPath)
        {
            if (!(htmlHelper.ViewContext.HttpContext.Items[key] is List<string> scriptPaths))
            {
                scriptPaths = new List<string>();
                htmlHelper.ViewContext.HttpContext.Items[key] = scriptPaths;
            }

            scriptPaths.Add(scriptPath);
        }

        /// <summary>
        /// Queues a Razor template block to be rendered by RenderDeferredScripts; nothing is
        /// written where it is called.
        /// </summary>
        public static MvcHtmlString Script(this HtmlHelper htmlHelper, Func<dynamic, HelperResult> template)
        {
            AddScript(htmlHelper, template);
            return MvcHtmlString.Empty;
        }

        /// <summary>
        /// Queues ready HTML for RenderDeferredScripts, keeping its order relative to queued
        /// templates.
        /// </summary>
        public static MvcHtmlString Script(this HtmlHelper htmlHelper, MvcHtmlString htmlString)
        {
            AddScript(htmlHelper, htmlString);
            return MvcHtmlString.Empty;
        }

        /// <summary>
        /// The shared list holds both templates and HTML strings, which is why it is typed as
        /// dynamic and why rendering tests each entry's type.
        /// </summary>
        private static void AddScript(HtmlHelper htmlHelper, dynamic template)
        {
            var httpContext = HttpContextProvider.Current.HttpContext;
            if (!httpContext.Items.Contains(ScriptStringKey))
            {
                httpContext.Items[ScriptStringKey] = new List<dynamic>();
            }

            ((List<dynamic>)httpContext.Items[ScriptStringKey]).Add(template);
        }

        /// <summary>
        /// Writes every deferred script tag first, in the order it was required, then every queued
        /// inline block in the order it was added.
        /// </summary>
        public static MvcHtmlString RenderDeferredScripts(this HtmlHelper htmlHelper)
        {
            if (htmlHelper.ViewContext.HttpContext.Items[ScriptDeferKey] is List<string> scriptPaths)
            {
                foreach (var scriptPath in scriptPaths)
                {
                    htmlHelper.ViewContext.Writer.Write(GetScriptTag(scriptPath));
                }
            }

            if (htmlHelper.ViewContext.HttpContext.Items[ScriptStringKey] is List<dynamic> scriptStrings)
            {
                foreach (dynamic scriptString in scriptStrings)
                {
                    // Templates are invoked with a null model; entries that are neither a template
                    // nor an MvcHtmlString are skipped.
                    if (scriptString is Func<dynamic, HelperResult> func)
                    {
                        htmlHelper.ViewContext.Writer.Write(func(null));
                    }

                    if (scriptString is MvcHtmlString htmlString)
                    {
                        htmlHelper.ViewContext.Writer.Write(htmlString);
                    }
                }
            }

            return MvcHtmlString.Empty;
        }

        /// <summary>
        /// The URL is inserted as given, so callers pass the already versioned path; each tag ends
        /// with a newline.
        /// </summary>
        private static string GetScriptTag(string scriptPath)
            => $"<script type='text/javascript' src='{scriptPath}'></script>{Environment.NewLine}";

        /// <summary>
        /// A new UrlHelper is built from the view's request context on each call.
        /// </summary>
        private static UrlHelper GetUrlHelper(HtmlHelper htmlHelper)
            => new UrlHelper(htmlHelper.ViewContext.RequestContext);

        /// <summary>
        /// HtmlHelpers cannot be constructed from within a controller due to a null View parameter.
        /// This is a simple workaround for that problem.
        /// </summary>
        public static HtmlHelper GetHtmlHelper(this Controller controller)
            => new HtmlHelper(
                new ViewContext(
                    controller.ControllerContext,
                    new FakeView(),
                    controller.ViewData,
                    controller.TempData,
                    TextWriter.Null),
                new ViewPage());

        /// <summary>
        /// Returns the current token from the registered JSON web token provider, with the helper
        /// used only as the extension target.
        /// </summary>
        public static string GetCurrentJsonWebToken(this HtmlHelper htmlHelper)
        {
            return DependencyLocator.Current.GetInstance<IJsonWebTokenProvider>().GetCurrentJsonWebToken();
        }

        /// <summary>
        /// One item of a posted list (written from the publish views' calls): the fields written
        /// inside the using block are named collectionName[index].Field, and the hidden
        /// collectionName.index names that index, so the model binder reads the items in any order.
        /// </summary>
        public static IDisposable BeginCollectionItem(this HtmlHelper htmlHelper, string collectionName)
        {
            // A fresh GUID for each item keeps item indexes unique, even across partial renders.
            // For collectionName "Items", fields are named "Items[guid].Field" and the hidden
            // input is "Items.index".
            var index = Guid.NewGuid().ToString();
            htmlHelper.ViewContext.Writer.Write($"<input type=\"hidden\" name=\"{collectionName}.index\" autocomplete=\"off\" value=\"{index}\" />");
            var templateInfo = htmlHelper.ViewData.TemplateInfo;
            // The previous prefix is captured so that disposing the scope restores it; if the
            // scope is never disposed, later fields keep the item prefix.
            var previousPrefix = templateInfo.HtmlFieldPrefix;
            templateInfo.HtmlFieldPrefix = $"{collectionName}[{index}]";
            return new CollectionItemScope(() => templateInfo.HtmlFieldPrefix = previousPrefix);
        }

        /// <summary>
        /// Runs the captured restore action on Dispose; each Dispose call runs it again.
        /// </summary>
        private class CollectionItemScope : IDisposable
        {
            private readonly Action onDispose;

            public CollectionItemScope(Action onDispose)
            {
                this.onDispose = onDispose;
            }

            public void Dispose() => this.onDispose();
        }

        /// <summary>
        /// Always returns false from this helper.
        /// </summary>
        public static bool IsNet6OrGreater(this HtmlHelper htmlHelper) => false;

        /// <summary>
        /// Placeholder view for controller-built helpers; it throws if anything tries to render it.
        /// </summary>
        public class FakeView : IView
        {
            public void Render(ViewContext viewContext, TextWriter writer)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Carries the experiment, its latest content items and the status message from the two
        /// lookup methods into ConvertToShellModel; both lookups set Experiment whenever they
        /// return an instance.
        /// </summary>
        internal class ExperimentDetails
        {
            public Experiment? Experiment { get; set; }

            public IEnumerable<ContentItem> ContentItems { get; set; } = Array.Empty<ContentItem>();

            public string StatusMessage { get; set; } = string.Empty;
        }
    }
}
