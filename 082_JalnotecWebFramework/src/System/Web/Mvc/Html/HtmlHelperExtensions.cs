/*
 * Razor helper extensions for rendering a zone partial, a cached product name and a page title
 * with an optional translated site name. `ConvertToShellModel` reads a page's publish states,
 * their languages and personas, and its A/B experiment from one unit of work into an anonymous
 * object. `GetActiveExperimentDetails` is tried first and `GetCompletedExperimentDetails` is the
 * fallback. Status messages embed start or end times as milliseconds since the Unix epoch inside
 * spans, for the browser to format.
 */
using Jalnotec.Common;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Content;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Localization;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.SystemSettings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;

namespace System.Web.Mvc.Html
{
    public static class HtmlHelperExtensions
    {
        /// <summary>
        /// Wraps the content item and zone name in a `ZoneViewModel` and renders it through a fixed
        /// shared partial path.
        /// </summary>
        public static MvcHtmlString Zone(this HtmlHelper htmlHelper, ContentItemModel contentItemModel, string zone)
        {
            var zoneViewModel = new ZoneViewModel
            {
                ContentItemModel = contentItemModel,
                Zone = zone
            };

            return htmlHelper.Partial("/SystemResources/Views/Shared/_Zone.cshtml", zoneViewModel);
        }

        /// <summary>
        /// The value is cached under one fixed key, so the reflection below runs only when the
        /// cache has no entry. An empty result is cached as well.
        /// </summary>
        public static MvcHtmlString ProductName(this HtmlHelper hmlHelper)
        {
            var value = DependencyLocator.Current.GetInstance<ICacheManager>().Get("HtmlHelper_ProductName", () =>
            {
                // Takes the assembly of the base type of the running `HttpApplication` instance.
                // Any null link in the chain ends with an empty title rather than an exception.
                var httpAssembly = hmlHelper.ViewContext?.HttpContext?.ApplicationInstance?.GetType().BaseType?.Assembly;
                var attributes = httpAssembly?.GetCustomAttributes(typeof(AssemblyTitleAttribute), true).FirstOrDefault();
                return (attributes as AssemblyTitleAttribute)?.Title ?? string.Empty;
            });

            return new MvcHtmlString(value);
        }

        /// <summary>
        /// Uses `PageTitle` unless blank, then `Title`. Example: title "Home", delimiter " | ",
        /// site name "Shop" gives "Home | Shop" when `SiteNameAfterTitle` is true, else "Shop |
        /// Home". The plain title is returned when `IncludeSiteName` is off.
        /// </summary>
        public static MvcHtmlString PageTitle(this HtmlHelper htmlHelper, IPage page)
        {
            var pageTitle = page.PageTitle.IsBlank() ? page.Title : page.PageTitle;

            var returnPageTitle = pageTitle;

            var pageTitleSettings = SettingsGroupProvider.Current.Get<PageTitleSettings>();

            if (pageTitleSettings.IncludeSiteName)
            {
                var delimiter = pageTitleSettings.Delimiter;

                var entityTranslationService = DependencyLocator.Current.GetInstance<IEntityTranslationService>();
                // A transient `Website` built from the current site's id and name only serves as
                // input to `TranslateProperty` for its `Name`.
                var site = new Website { Id = SiteContext.Current.WebsiteDto.Id, Name = SiteContext.Current.WebsiteDto.Name };

                var siteName = entityTranslationService.TranslateProperty(site, o => o.Name);
                returnPageTitle = pageTitleSettings.SiteNameAfterTitle ? pageTitle + delimiter + siteName : siteName + delimiter + pageTitle;
            }

            return new MvcHtmlString(returnPageTitle);
        }

        /// <summary>
        /// Returns `{ model = { ... } }` describing one page variant: identity keys, experiment
        /// fields, the nearest future publish and rollback dates for the current visitor context,
        /// and a row per stored publish state.
        /// </summary>
        public static object ConvertToShellModel(this HtmlHelper htmlHelper, AbstractPage abstractPage, bool isRootVariant)
        {
            var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

            // Materialized once because the states are filtered and projected several times below.
            var states = unitOfWork.GetRepository<ContentPageState>().GetTable().Where(o => o.ContentKey == abstractPage.ContentKey).ToList();

            var languageIds = states.Where(o => o.LanguageId.HasValue).Select(o => o.LanguageId).Distinct().ToArray();
            var languages = unitOfWork.GetRepository<Language>().GetTable().Where(o => languageIds.Contains(o.Id));

            var personaIds = states.Where(o => o.PersonaId.HasValue).Select(o => o.PersonaId).Distinct().ToArray();
            var personas = unitOfWork.GetRepository<Persona>().GetTable().Where(o => personaIds.Contains(o.Id));

            // An open experiment wins; the last completed one is used only when no open experiment
            // exists.
            var experimentDetails = GetActiveExperimentDetails(abstractPage, unitOfWork) ?? GetCompletedExperimentDetails(abstractPage, unitOfWork);
            // With no experiment, `null != "Completed"` is true but the id is also null, so both
            // ids end up null. Otherwise exactly one of the two ids is set, depending on whether
            // the status is `Completed`.
            var activeExperimentId = experimentDetails?.Experiment.Status != Experiment.StatusType.Completed.ToString() ? experimentDetails?.Experiment.Id : null;
            var completedExperimentId = (experimentDetails?.Experiment.Status ?? string.Empty) == Experiment.StatusType.Completed.ToString() ? experimentDetails?.Experiment.Id : null;

            var siteContext = SiteContext.Current;
            var currentLanguageId = siteContext.LanguageDto.Id;
            var currentDeviceType = siteContext.DeviceType.ToString();
            var currentPersonaId = siteContext.PersonaDto.Id;

            // A state applies when each of its language, device type and persona is either unset,
            // meaning any, or equal to the current site context's value.
            var availableStates = states.Where(o => (!o.LanguageId.HasValue || o.LanguageId == currentLanguageId) && (o.DeviceType == null || o.DeviceType == currentDeviceType) && (!o.PersonaId.HasValue || o.PersonaId == currentPersonaId));

            // `doNotTrackKey` uses `ContentKey` for non-root variants and `VariantKey.Value` for
            // the root. `selectedClickTrackingSelector` matches the page's content key against the
            // original and variants 1 to 3 in order, falling back to empty. `sooner` and `later`
            // are the earliest publish and rollback dates still in the future, or null.
            // `allStates` is a deferred `Select`, so it runs, and reads the clock, when
            // enumerated.
            return new
            {
                model = new
                {
                    name = abstractPage.Name + (abstractPage.LinkedToContentKey != null ? " (Linked)" : string.Empty),
                    contentKey = abstractPage.ContentKey,
                    variantKey = abstractPage.VariantKey,
                    doNotTrackKey = !isRootVariant ? abstractPage.ContentKey : abstractPage.VariantKey.Value,
                    isRootVariant,
                    id = abstractPage.Id,
                    showStatus = !(abstractPage is AbstractTemplatePage),
                    isDefaultVariant = abstractPage.LinkedToContentKey == null,
                    activeExperimentId,
                    completedExperimentId,
                    selectedMetric = experimentDetails?.Experiment?.Metric ?? string.Empty,
                    experimentStatus = experimentDetails?.Experiment?.Status ?? string.Empty,
                    experimentName = experimentDetails?.Experiment?.Name ?? string.Empty,
                    experimentStatusMessage = experimentDetails?.StatusMessage ?? string.Empty,
                    jitContentKey = experimentDetails?.Experiment?.OriginalContentKey ?? 0,
                    selectedClickTrackingSelector = abstractPage.ContentKey == experimentDetails?.Experiment?.OriginalContentKey ? experimentDetails?.Experiment?.OriginalClickTrackingSelector : 
                        abstractPage.ContentKey == experimentDetails?.Experiment?.Variant1ContentKey ? experimentDetails?.Experiment?.Variant1ClickTrackingSelector :
                        abstractPage.ContentKey == experimentDetails?.Experiment?.Variant2ContentKey ? experimentDetails?.Experiment?.Variant2ClickTrackingSelector :
                        abstractPage.ContentKey == experimentDetails?.Experiment?.Variant3ContentKey ? experimentDetails?.Experiment?.Variant3ClickTrackingSelector : string.Empty,
                    contentItems = (experimentDetails?.ContentItems ?? new List<ContentItem>()).Select(o => new { ContentKey = o.ContentKey, Name = o.Name }).ToList(),
                    sooner = availableStates.Select(o => o.FuturePublishOn).Where(o => o.HasValue && o.Value > DateTimeProvider.Current.Now).OrderBy(o => o.Value).FirstOrDefault(),
                    later = availableStates.Select(o => o.RollbackOn).Where(o => o.HasValue && o.Value > DateTimeProvider.Current.Now).OrderBy(o => o.Value).FirstOrDefault(),
                    allStates = states.Select(o =>
                    {
                        // `First` expects every state's `LanguageId` to be among the loaded
                        // languages, and each `PersonaId` among the personas.
                        var languageStateText = o.LanguageId.HasValue ? languages.First(p => p.Id == o.LanguageId).Description : string.Empty;

                        var languageHasPersonaSpecificContent = o.LanguageId.HasValue && languages.First(p => p.Id == o.LanguageId).HasPersonaSpecificContent;
                        var personaStateText = o.PersonaId.HasValue ? personas.First(p => p.Id == o.PersonaId).Name : string.Empty;

                        // Rows without a language report false for both the persona-specific and
                        // device-specific flags.
                        var languageHasDeviceSpecificContent = o.LanguageId.HasValue && languages.First(p => p.Id == o.LanguageId).HasDeviceSpecificContent;
                        var deviceStateText = o.DeviceType;

                        // Shows the pending future publish date if it is still ahead, otherwise
                        // `PublishOn`. A null nullable formats as an empty string.
                        var dateStateText = o.FuturePublishOn.HasValue && o.FuturePublishOn > DateTimeProvider.Current.Now ? o.FuturePublishOn.ToString() : o.PublishOn.ToString();
                        // Both of these are null unless the date lies strictly after now.
                        var futurePublishDateStateText = o.FuturePublishOn.HasValue && o.FuturePublishOn > DateTimeProvider.Current.Now ? o.FuturePublishOn.ToString() : null;
                        var rollbackDateStateText = o.RollbackOn.HasValue && o.RollbackOn > DateTimeProvider.Current.Now ? o.RollbackOn.ToString() : null;

                        // `isLinked` marks states that point at another content key.
                        return new
                        {
                            o.LanguageId,
                            languageStateText,
                            languageHasPersonaSpecificContent,
                            o.PersonaId,
                            personaStateText,
                            languageHasDeviceSpecificContent,
                            deviceStateText,
                            dateStateText,
                            futurePublishDateStateText,
                            rollbackDateStateText,
                            o.IsUnpublished,
                            o.IsWaitingForApproval,
                            isLinked = o.LinkedToContentKey != null
                        };
                    })
                }
            };
        }

        /// <summary>
        /// Status message rules: `Scheduled` gives the start message, and `Running` or `Ending`
        /// gives the end-condition message. Any other status leaves it empty. Loads the latest
        /// version of every content item taking part in the experiment.
        /// </summary>
        private static ExperimentDetails GetActiveExperimentDetails(IContentItem abstractPage, IUnitOfWork unitOfWork)
        {
            var experimentRepository = unitOfWork.GetTypedRepository<IExperimentRepository>();
            var experiment = experimentRepository.GetOpenExperimentByContentKey(abstractPage.ContentKey);
            if (experiment == null)
            {
                return null;
            }

            var contentKeys = experimentRepository.GetContentKeysForExperiment(experiment);
            var contentItems = unitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemsByKey(contentKeys);
            var experimentStatusMessage = string.Empty;
            if (experiment.Status == Experiment.StatusType.Scheduled.ToString())
            {
                experimentStatusMessage = GetExperimentScheduledStatusMessage(experiment.StartOn);
            }

            if (experiment.Status == Experiment.StatusType.Running.ToString() || experiment.Status == Experiment.StatusType.Ending.ToString())
            {
                experimentStatusMessage = GetExperimentRunningStatusMessage(experiment);
            }

            return new ExperimentDetails
            {
                Experiment = experiment,
                ContentItems = contentItems,
                StatusMessage = experimentStatusMessage
            };
        }

        /// <summary>
        /// Same lookup as the active case but for the most recent completed experiment, with no
        /// status message. The default on `ExperimentDetails` keeps `StatusMessage` empty.
        /// </summary>
        private static ExperimentDetails GetCompletedExperimentDetails(IContentItem abstractPage, IUnitOfWork unitOfWork)
        {
            var experimentRepository = unitOfWork.GetTypedRepository<IExperimentRepository>();
            var experiment = experimentRepository.GetLastCompletedExperimentByContentKey(abstractPage.ContentKey);
            if (experiment == null)
            {
                return null;
            }

            var contentKeys = experimentRepository.GetContentKeysForExperiment(experiment);
            var contentItems = unitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemsByKey(contentKeys);

            return new ExperimentDetails
            {
                Experiment = experiment,
                ContentItems = contentItems,
            };
        }

        /// <summary>
        /// Converts to epoch milliseconds. Example: 1970-01-02 00:00 UTC gives 86400000. A missing
        /// start time yields 0.
        /// </summary>
        private static string GetExperimentScheduledStatusMessage(DateTimeOffset? dateTimeOffset)
        {
            var startDate = dateTimeOffset.HasValue ? (dateTimeOffset.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds : 0;
            return $"This experiment is scheduled to start <span class=\"clientDateTimeWithoutSecondsDisplay\" data-utcDate=\"{startDate}\"></span>.";
        }

        /// <summary>
        /// Picks the wording by `EndCondition`; `Either` mentions both the end date and the visitor
        /// count. A missing `EndOn` becomes 0. An unrecognized condition throws, which propagates
        /// out of `ConvertToShellModel`.
        /// </summary>
        private static string GetExperimentRunningStatusMessage(Experiment experiment)
        {
            var endDate = experiment.EndOn != null ? (experiment.EndOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds : 0;
            if (experiment.EndCondition == Experiment.EndConditionType.Either.ToString())
            {
                return $"This experiment is active until <span class=\"clientDateTimeWithoutSecondsDisplay\" data-utcDate=\"{endDate}\"></span> or it receives {experiment.NumberOfParticipants} visitors.";
            }

            if (experiment.EndCondition == Experiment.EndConditionType.EndDate.ToString())
            {
                return $"This experiment is active until <span class=\"clientDateTimeWithoutSecondsDisplay\" data-utcDate=\"{endDate}\"></span>.";
            }

            if (experiment.EndCondition == Experiment.EndConditionType.NumberOfParticipants.ToString())
            {
                // Under the participant-count condition, the `Ending` status replaces the count
                // with a notice that allocation has stopped.
                return experiment.Status == Experiment.StatusType.Ending.ToString() ?
                    "This experiment will end shortly - no new visitors will be allocated as participants." :
                    $"This experiment is active until it receives {experiment.NumberOfParticipants} visitors.";
            }

            throw new ArgumentException("Unknown End Condition: " + experiment.EndCondition);
        }

        /// <summary>
        /// Holder passed from the experiment lookups to the shell model. Property defaults keep
        /// `ContentItems` and `StatusMessage` non-null when left unset.
        /// </summary>
        internal class ExperimentDetails
        {
            public Experiment Experiment { get; set; }

            public IEnumerable<ContentItem> ContentItems { get; set; } = Enumerable.Empty<ContentItem>();

            public string StatusMessage { get; set; } = string.Empty;
        }
    }
}
