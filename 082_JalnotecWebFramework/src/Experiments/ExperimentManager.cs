/*
 * Decides, for each request, which content key to render for content under an experiment, and
 * keeps experiment and participant records in step with that choice. HandleExperimentParticipation
 * drives the flow. It first reuses a participant whose id is held in a cookie. Otherwise it skips
 * bots, requests with a valid CMS signature and impersonation, then finds the active experiment
 * for the requested key and moves its lifecycle along (draft to running, running to paused or
 * completed). It then applies cookie-held exclusions and the allocation draw, and finally enrolls
 * a new participant with a randomly chosen variant. Separate cookie names let the main, header and
 * footer slots each hold their own participation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Experiments;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Experiments
{
    public class ExperimentManager : IExperimentManager, IDependency
    {
        /// <summary>
        /// Cookie names come in three slot-specific sets: main, header and footer. Every lookup
        /// picks header first, then footer, then main, so a call with both flags set uses the
        /// header names.
        /// </summary>
        public const string ExperimentParticipantIdCookieName = "ExperimentParticipantId";
        public const string HeaderExperimentParticipantIdCookieName = "HeaderExperimentParticipantId";
        public const string FooterExperimentParticipantIdCookieName = "FooterExperimentParticipantId";
        public const string ExperimentParticipantClickTrackingSelectorCookieName = "ExperimentParticipantClickTrackingSelector";
        public const string HeaderExperimentParticipantClickTrackingSelectorCookieName = "HeaderExperimentParticipantClickTrackingSelector";
        public const string FooterExperimentParticipantClickTrackingSelectorCookieName = "FooterExperimentParticipantClickTrackingSelector";
        public const string ExcludeExperimentIdsCookieName = "ExcludeExperimentIds";

        /// <summary>
        /// Holds null before the first page view, "true" after it, and "false" from the second view
        /// on. Bounce tracking and bounce-rate enrollment read it.
        /// </summary>
        private const string FirstPageCookie = "FirstPage";

        protected readonly ICookieManager CookieManager;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly IPageStateService PageStateService;
        protected readonly IHttpContextAccessor HttpContextAccessor;

        public ExperimentManager(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICookieManager cookieManager,
            IContentModeProvider contentModeProvider,
            IPageStateService pageStateService,
            IHttpContextAccessor httpContextAccessor)
        {
            this.CookieManager = cookieManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.ContentModeProvider = contentModeProvider;
            this.PageStateService = pageStateService;
            this.HttpContextAccessor = httpContextAccessor;
        }

        /// <summary>
        /// Treats the content as the main slot, not the header or footer.
        /// </summary>
        public int HandleExperimentParticipation(int contentKey)
        {
            return this.HandleExperimentParticipation(contentKey, false, false);
        }

        /// <summary>
        /// Returns the content key to render: the requested key, or the variant assigned to the
        /// current participant. While the slot's cookie points at a running or paused participant,
        /// no other experiment is entered on that slot. For a key that is not that experiment's
        /// original, the requested key is returned unchanged.
        /// </summary>
        public int HandleExperimentParticipation(int contentKey, bool isHeader, bool isFooter)
        { 
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            var participant = this.GetCurrentParticipant(unitOfWork, isHeader, isFooter);
            // Runs before the null check so the FirstPage cookie advances on every request,
            // including requests with no participant.
            this.HandleParticipantIsBounced(unitOfWork, participant);
            if (participant != null)
            {
                // Example: the participant saw variant 42 for original 10. A request for 10
                // returns 42, and a request for 15 returns 15.
                return participant.Experiment.OriginalContentKey != contentKey ? contentKey : participant.ContentKey;
            }

            if (this.IsRequestFromBot() || this.IsAdminUser() || this.IsImpersonatedUser())
            {
                return contentKey;
            }

            var experimentRepository = unitOfWork.GetTypedRepository<IExperimentRepository>();
            var experiment = experimentRepository.GetActiveExperimentByOriginalContentKey(contentKey);
            if (experiment == null)
            {
                return contentKey;
            }

            // The lifecycle moves before the status check, so a draft whose start time has passed
            // can take participants in this same request.
            this.StartExperimentIfNeeded(unitOfWork, experiment);
            this.CompleteExperimentIfNeeded(unitOfWork, experiment);

            if (experiment.Status != Experiment.StatusType.Running.ToString() || this.IsExcludedFromExperiment(experiment.Id))
            {
                return contentKey;
            }

            // A participant who loses the allocation draw is remembered in the exclusion cookie.
            // Later requests then skip the experiment before drawing again.
            if (this.ParticipantWillBeExcluded(experiment))
            {
                this.AddExclusionFromExperiment(experimentRepository, experiment.Id);
                return contentKey;
            }

            participant = this.InitializeParticipant(unitOfWork, experiment, isHeader, isFooter);
            // InitializeParticipant returns null when a bounce-rate experiment declines
            // enrollment, and the original key is then shown.
            return participant == null ? contentKey : participant.ContentKey;
        }

        /// <summary>
        /// A second page view in the session proves the visitor did not bounce, so the
        /// participant's IsBounced flag is cleared and saved. Once the cookie holds "false", later
        /// views change nothing.
        /// </summary>
        private void HandleParticipantIsBounced(IUnitOfWork unitOfWork, ExperimentParticipant participant)
        {
            var firstPageCookieValue = CookieManager.Get(FirstPageCookie);

            if (firstPageCookieValue == null)
            {
                this.CookieManager.Add(FirstPageCookie, "true");
            }
            else if (firstPageCookieValue == "true")
            {
                CookieManager.Add(FirstPageCookie, "false");

                if (participant?.IsBounced == true)
                {
                    participant.IsBounced = false;
                    unitOfWork.Save();
                }
            }
        }

        /// <summary>
        /// GetRandom yields 0 to 99. Example: with IncludedAllocation 70, draws 71 to 99 exclude
        /// the visitor and draws 0 to 70 include them.
        /// </summary>
        protected virtual bool ParticipantWillBeExcluded(Experiment experiment)
        {
            return this.GetRandom(0, 100) > experiment.IncludedAllocation;
        }

        public ExperimentParticipant GetCurrentParticipant(IUnitOfWork unitOfWork)
        {
            return this.GetCurrentParticipant(unitOfWork, false, false);
        }

        public ExperimentParticipant GetCurrentParticipant(IUnitOfWork unitOfWork, bool isHeader, bool isFooter)
        {
            return this.GetCurrentParticipant(unitOfWork.GetRepository<ExperimentParticipant>(), isHeader, isFooter);
        }

        public ExperimentParticipant GetCurrentParticipant(IRepository<ExperimentParticipant> participantRepository)
        {
            return this.GetCurrentParticipant(participantRepository, false, false);
        }

        /// <summary>
        /// Reads the participant id from the slot's cookie. A missing or non-Guid value returns
        /// null. A participant that no longer exists, or whose experiment is completed, has both of
        /// the slot's cookies removed. Only running or paused experiments yield a participant, so
        /// paused experiments keep serving existing participants their variant. Other statuses
        /// return null but leave the cookies in place.
        /// </summary>
        public ExperimentParticipant GetCurrentParticipant(IRepository<ExperimentParticipant> participantRepository, bool isHeader, bool isFooter)
        {
            var experimentParticipantCookieName = isHeader ? HeaderExperimentParticipantIdCookieName : isFooter ? FooterExperimentParticipantIdCookieName : ExperimentParticipantIdCookieName;

            var participantIdCookieValue = this.CookieManager.Get(experimentParticipantCookieName);

            // Lets see if we have a valid experiment in progress.
            if (!Guid.TryParse(participantIdCookieValue, out Guid experimentParticipantId))
            {
                return null;
            }

            var participant = participantRepository.Get(experimentParticipantId);

            if (participant == null || participant.Experiment.Status == Experiment.StatusType.Completed.ToString())
            {
                var experimentClickTrackingCookieName = isHeader ? HeaderExperimentParticipantClickTrackingSelectorCookieName : isFooter ? FooterExperimentParticipantClickTrackingSelectorCookieName : ExperimentParticipantClickTrackingSelectorCookieName;
                this.CookieManager.Remove(experimentParticipantCookieName);
                this.CookieManager.Remove(experimentClickTrackingCookieName);
                return null;
            }

            if (participant.Experiment.Status == Experiment.StatusType.Running.ToString() || participant.Experiment.Status == Experiment.StatusType.Paused.ToString())
            {
                return participant;
            }

            return null;
        }

        // Used to stop bots being added to experiments on Azure where IIS sits behind a load balance that's transparent to bots/crawlers.
        // Therefore the request will never be filtered by the requestFilter in the web.config, and the crawler-detection plugin will never get executed.
        // Testing was done against Semrush: http://www.semrush.com/bot.html, which seemed to be on the most bots/crawlers list.
        // Added couple more regex strings for common global bots: bot|crawler|baiduspider|80legs|ia_archiver|voyager|curl|wget|yahoo! slurp|mediapartners-google
        // Added bots/crawlers for Google inspection tool and Facebook.
        // Social media crawlers that emulate Chrome such as Sprout Social
        private bool IsRequestFromBot()
        {
            var isRequestFromBot = false;
            // A missing context or an empty user agent counts as not a bot.
            var userAgent = HttpContextAccessor.HttpContext?.GetUserAgent();
            if (!string.IsNullOrEmpty(userAgent))
            {
                var regex = new Regex(@"bot|crawler|baiduspider|80legs|ia_archiver|voyager|curl|wget|yahoo! slurp|mediapartners-google|google-inspectiontool|facebook|sprout social", RegexOptions.IgnoreCase);
                isRequestFromBot = regex.IsMatch(userAgent);
            }

            return isRequestFromBot;
        }

        private void StartExperimentIfNeeded(IUnitOfWork unitOfWork, Experiment experiment)
        {
            // Only drafts whose StartOn has passed are started, and StartedOn records the current
            // time.
            if (experiment.Status == Experiment.StatusType.Draft.ToString() && experiment.StartOn <= DateTimeProvider.Current.Now)
            {
                experiment.Status = Experiment.StatusType.Running.ToString();
                experiment.StartedOn = DateTimeProvider.Current.Now;
                // The status change is persisted before page states are refreshed, and the second
                // save persists anything changed afterwards.
                unitOfWork.Save();
                this.UpdatePageStates(experiment);
                unitOfWork.Save();
            }
        }

        /// <summary>
        /// Materializes all running and paused experiments with ToList before the loop, then checks
        /// each one against its end condition.
        /// </summary>
        public void CompleteExperimentsIfNeeded(IUnitOfWork unitOfWork)
        {
            var experiments = unitOfWork.GetRepository<Experiment>().GetTable().Where(o => o.Status == Experiment.StatusType.Running.ToString() || o.Status == Experiment.StatusType.Paused.ToString()).ToList();
            foreach (var experiment in experiments)
            {
                this.CompleteExperimentIfNeeded(unitOfWork, experiment);
            }
        }

        /// <summary>
        /// Paused experiments always go on to EndExperiment so they can be completed. A running one
        /// ends when its end condition is met.
        /// </summary>
        private void CompleteExperimentIfNeeded(IUnitOfWork unitOfWork, Experiment experiment)
        {
            if (experiment.Status != Experiment.StatusType.Running.ToString() && experiment.Status != Experiment.StatusType.Paused.ToString())
            {
                return;
            }

            var participantRepository = unitOfWork.GetRepository<ExperimentParticipant>();
            var participantCondition = experiment.EndCondition == Experiment.EndConditionType.NumberOfParticipants.ToString() || experiment.EndCondition == Experiment.EndConditionType.Either.ToString();
            // Kept lazy so the count query runs only when the end condition involves participants.
            // Example: EndCondition Either with NumberOfParticipants 500 ends once 500
            // participants exist or EndOn passes, whichever comes first.
            var checkParticipants = new Func<bool>(() => participantRepository.GetTable().Count(o => o.ExperimentId == experiment.Id) >= experiment.NumberOfParticipants);
            var dateCondition = experiment.EndCondition == Experiment.EndConditionType.EndDate.ToString() || experiment.EndCondition == Experiment.EndConditionType.Either.ToString();

            if (experiment.Status == Experiment.StatusType.Paused.ToString() ||
                (participantCondition && checkParticipants()) || (dateCondition && experiment.EndOn < DateTimeProvider.Current.Now))
            {
                this.EndExperiment(unitOfWork, experiment);
            }
        }

        /// <summary>
        /// Completes the experiment only when it has no participants or none enrolled in the last
        /// hour. Otherwise it pauses the experiment, and new enrollment stops because only running
        /// experiments enroll. If it is already paused, it returns without saving. Example: last
        /// participant at 10:00 and a check at 10:30 gives Paused. A check at 11:15 gives Completed
        /// with CompletedOn 11:00.
        /// </summary>
        public void EndExperiment(IUnitOfWork unitOfWork, Experiment experiment)
        {
            var lastParticipantInitializedOn = unitOfWork.GetRepository<ExperimentParticipant>().GetTable().Where(o => o.ExperimentId == experiment.Id).Select(o => (DateTimeOffset?)o.CreatedOn).Max();
            if (lastParticipantInitializedOn == null || lastParticipantInitializedOn < DateTimeProvider.Current.Now.AddHours(-1))
            {
                // CompletedOn is one hour after the last enrollment. With no participants it falls
                // back to EndOn, and then to the current time.
                experiment.CompletedOn = lastParticipantInitializedOn?.AddHours(1) ?? experiment.EndOn ?? DateTimeProvider.Current.Now;
                experiment.Status = Experiment.StatusType.Completed.ToString();
            }
            else if (experiment.Status != Experiment.StatusType.Paused.ToString())
            {
                experiment.Status = Experiment.StatusType.Paused.ToString();
            }
            else
            {
                return;
            }

            unitOfWork.Save();
            this.UpdatePageStates(experiment);
            unitOfWork.Save();
        }

        private bool IsAdminUser()
        {
            return this.ContentModeProvider.HasValidCmsSignature;
        }

        private bool IsImpersonatedUser()
        {
            // Any non-empty ImpersonateUserId cookie counts as impersonation.
            var impersonatingUserId = this.CookieManager.Get("ImpersonateUserId");
            return !string.IsNullOrEmpty(impersonatingUserId);
        }

        /// <summary>
        /// The exclusion cookie holds comma-separated experiment ids and is rewritten with a 90-day
        /// expiry on each addition.
        /// </summary>
        private void AddExclusionFromExperiment(IExperimentRepository experimentRepository, Guid experimentId)
        {
            var excludeIds = this.CookieManager.Get(ExcludeExperimentIdsCookieName);
            if (string.IsNullOrEmpty(excludeIds))
            {
                excludeIds = experimentId.ToString();
            }
            else
            {
                excludeIds = this.UpdateExclusions(experimentRepository, excludeIds, experimentId);
            }

            this.CookieManager.Add(ExcludeExperimentIdsCookieName, excludeIds, DateTimeProvider.Current.Now.AddDays(90));
        }

        /// <summary>
        /// Rebuilds the list, dropping unparseable entries, unknown or completed experiments, and
        /// any earlier copy of the new id, then appends the new id last. Example: "A,junk,B" with B
        /// completed, adding C, gives "A,C". Each kept entry costs one repository lookup.
        /// </summary>
        private string UpdateExclusions(IExperimentRepository experimentRepository, string excludeIdsString, Guid newExclusionId)
        {
            var ids = new List<Guid>();
            var idStringList = excludeIdsString.Split(',');
            foreach (var idString in idStringList)
            {
                if (Guid.TryParse(idString, out Guid id))
                {
                    var experiment = experimentRepository.Get(id);
                    if (experiment != null && experiment.Status != Experiment.StatusType.Completed.ToString() && id != newExclusionId)
                    {
                        ids.Add(id);
                    }
                }
            }

            ids.Add(newExclusionId);
            excludeIdsString = string.Join(",", ids);
            return excludeIdsString;
        }

        private bool IsExcludedFromExperiment(Guid experimentId)
        {
            var excludeIds = this.CookieManager.Get(ExcludeExperimentIdsCookieName);
            if (string.IsNullOrEmpty(excludeIds))
            {
                return false;
            }

            // Entries are split on commas and compared case-insensitively with the Guid's standard
            // string form, without trimming.
            return excludeIds.Split(',').Any(o => o.EqualsIgnoreCase(experimentId.ToString()));
        }

        /// <summary>
        /// System.Random is not thread-safe, so the shared instance is only used under this lock.
        /// </summary>
        private static readonly object RandomLock = new object();
        private static readonly Random Random = new Random();

        /// <summary>
        /// Virtual, so derived classes can supply their own numbers to both the allocation draw and
        /// the variant choice.
        /// </summary>
        protected virtual int GetRandom(int minInclusiveValue, int maxExclusiveValue)
        {
            lock (RandomLock)
            {
                return ExperimentManager.Random.Next(minInclusiveValue, maxExclusiveValue);
            }
        }

        private ExperimentParticipant InitializeParticipant(IUnitOfWork unitOfWork, Experiment experiment, bool isHeader = false, bool isFooter = false)
        {
            // For bounce-rate experiments, a visitor already past their first page view is not
            // enrolled, and null is returned.
            if (experiment.Metric == Experiment.MetricType.BounceRate.ToString())
            {
                var firstPageCookieValue = CookieManager.Get(FirstPageCookie);

                if (firstPageCookieValue != null && firstPageCookieValue == "false")
                {
                    return null;
                }
            }

            var participantRepository = unitOfWork.GetRepository<ExperimentParticipant>();
            var participant = participantRepository.Create();
            participantRepository.Insert(participant);
            participant.Experiment = experiment;

            // Bounce-rate participants start as bounced until HandleParticipantIsBounced sees a
            // second page view.
            if (experiment.Metric == Experiment.MetricType.BounceRate.ToString())
            {
                participant.IsBounced = true;
            }

            // The participant cookie lasts 24 hours. A single Save at the end persists the new
            // participant with its experiment and chosen content key.
            var expirationDate = DateTimeProvider.Current.Now.AddHours(24);
            var experimentParticipantCookieName = isHeader ? HeaderExperimentParticipantIdCookieName : isFooter ? FooterExperimentParticipantIdCookieName : ExperimentParticipantIdCookieName;
            this.CookieManager.Add(experimentParticipantCookieName, participant.Id.ToString(), expirationDate);
            participant.ContentKey = this.ChooseRandomExperimentContentKey(experiment, isHeader, isFooter);

            unitOfWork.Save();

            return participant;
        }

        /// <summary>
        /// Maps one draw from 0 to 99 onto cumulative allocation bands. A missing variant key sends
        /// all higher draws to the last variant that exists. Example: Original 50, Variant1 30,
        /// Variant2 20, no Variant3. A draw of 42 gives the original, 65 gives Variant1, and 90
        /// gives Variant2. With no Variant1, the original is always chosen.
        /// </summary>
        protected virtual int ChooseRandomExperimentContentKey(Experiment experiment, bool isHeader = false, bool isFooter = false)
        {
            int contentKey;
            var randomNumber = this.GetRandom(0, 100);
            string clickTrackingSelector;

            if (experiment.Variant1ContentKey == null || randomNumber < experiment.OriginalAllocation)
            {
                contentKey = experiment.OriginalContentKey;
                clickTrackingSelector = experiment.OriginalClickTrackingSelector;
            }
            else if (experiment.Variant2ContentKey == null || randomNumber < experiment.OriginalAllocation + experiment.Variant1Allocation)
            {
                contentKey = experiment.Variant1ContentKey.GetValueOrDefault();
                clickTrackingSelector = experiment.Variant1ClickTrackingSelector;
            }
            else if (experiment.Variant3ContentKey == null || randomNumber < experiment.OriginalAllocation + experiment.Variant1Allocation + experiment.Variant2Allocation)
            {
                contentKey = experiment.Variant2ContentKey.GetValueOrDefault();
                clickTrackingSelector = experiment.Variant2ClickTrackingSelector;
            }
            else
            {
                contentKey = experiment.Variant3ContentKey.GetValueOrDefault();
                clickTrackingSelector = experiment.Variant3ClickTrackingSelector;
            }

            // For conversion-rate experiments, the slot's click-tracking cookie stores
            // "contentKey|selector" for 24 hours. Nothing is written when the selector is blank.
            if (experiment.Metric == Experiment.MetricType.ConversionRate.ToString() && !clickTrackingSelector.IsBlank())
            {
                var expirationDate = DateTimeProvider.Current.Now.AddHours(24);
                var experimentClickTrackingCookieName = isHeader ? HeaderExperimentParticipantClickTrackingSelectorCookieName : isFooter ? FooterExperimentParticipantClickTrackingSelectorCookieName : ExperimentParticipantClickTrackingSelectorCookieName;
                this.CookieManager.Add(experimentClickTrackingCookieName, $"{contentKey}|{clickTrackingSelector}", expirationDate);
            }

            return contentKey;
        }

        /// <summary>
        /// Refreshes the page state of every content key the repository links to the experiment,
        /// using a unit of work taken from the factory.
        /// </summary>
        private void UpdatePageStates(Experiment experiment)
        {
            var unitOfWork = UnitOfWorkFactory.GetUnitOfWork();
            var contentKeyList = unitOfWork.GetTypedRepository<IExperimentRepository>().GetContentKeysForExperiment(experiment);
            contentKeyList.Each(currentContentKey => this.PageStateService.Update(currentContentKey));
        }
    }
}
