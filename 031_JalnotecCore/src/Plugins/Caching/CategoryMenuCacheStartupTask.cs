/*
 * Keeps in-memory category menu dictionaries current for every active website, live language and
 * microsite, and reports whether the last load succeeded. The two-argument Run starts one load on
 * a background task and a ten-second polling timer. Each tick rebuilds the cache when the key from
 * the cache key provider changes, or when the configured refresh interval in minutes has passed.
 * RunRefreshCategoryCache writes into the static CategoryCache dictionaries and sets the static
 * load flag and message that CheckHealthAsync reports. The parameterless Run stops and disposes
 * that timer.
 */
namespace Jalnotec.Core.Plugins.Caching
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Web.Http;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.HealthCheck;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Owin;

    [BootStrapperOrder(9999)]
    public class CategoryMenuCacheStartupTask : IStartupTask, IMultiInstanceDependency, IDependency, IExtension, IShutdownTask, IHealthCheck
    {
        /// <summary>
        /// This is only the polling period (10 seconds, 10000 ms); the tick handler decides whether
        /// a rebuild actually happens.
        /// </summary>
        private static readonly double DefaultRefreshCategoryCacheTimerIntervalInMilliseconds = TimeSpan.FromSeconds(10).TotalMilliseconds;
        private readonly PerformanceSettings performanceSettings;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider;
        /// <summary>
        /// Starts at DateTimeOffset.MinValue, so the first interval check finds it long past and
        /// rebuilds.
        /// </summary>
        private DateTimeOffset lastTimeExecuted;
        private Timer refreshCategoryCacheTimer;
        /// <summary>
        /// Stays null until the first tick, which stores the key instead of treating it as a
        /// change.
        /// </summary>
        private string previousCacheKey;

        public CategoryMenuCacheStartupTask(PerformanceSettings performanceSettings, IUnitOfWorkFactory unitOfWorkFactory, ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider)
        {
            this.performanceSettings = performanceSettings;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.categoryMenuCacheKeyProvider = categoryMenuCacheKeyProvider;
        }

        /// <summary>
        /// Static, so every instance shares the flag and the health check can read it; it stays
        /// false until a load finishes, unless caching is disabled.
        /// </summary>
        public static bool CategoryCacheLoaded { get; private set; }

        public static string CategoryCacheLoadErrorMessage { get; private set; } = "Initial Category cache load not yet complete.";

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // When caching is disabled, no timer is created and the flag is set true, so the
            // health check reports healthy.
            if (!this.performanceSettings.CategoryMenuCacheEnabled)
            {
                CategoryCacheLoaded = true;
                return;
            }

            this.refreshCategoryCacheTimer = new Timer();
            this.refreshCategoryCacheTimer.Elapsed += this.RefreshCategoryCacheTimerElapsed;

            this.lastTimeExecuted = DateTimeOffset.MinValue;
            this.refreshCategoryCacheTimer.Interval = DefaultRefreshCategoryCacheTimerIntervalInMilliseconds;
            this.refreshCategoryCacheTimer.Start();

            // The first load runs off the startup thread, so startup does not wait for it; until
            // it finishes, the health check returns the default message.
            Task.Factory.StartNew(this.RunRefreshCategoryCache);
        }

        public void Run()
        {
            // Null when caching was disabled in the two-argument Run, or when that Run never ran.
            if (this.refreshCategoryCacheTimer == null)
            {
                return;
            }

            this.refreshCategoryCacheTimer.Stop();
            this.refreshCategoryCacheTimer.Dispose();
        }

        private void RefreshCategoryCacheTimerElapsed(object sender, ElapsedEventArgs e)
        {
            var timer = (Timer)sender;
            try
            {
                // Disabling the timer prevents overlapping ticks while a rebuild runs; the finally
                // block turns it back on after a return or an exception.
                timer.Enabled = false;
                var cacheKey = this.categoryMenuCacheKeyProvider.BuildKey(nameof(CategoryMenuCacheStartupTask));

                // The first tick only stores the key and falls through to the time check; a later
                // tick with a different key rebuilds at once and resets the interval clock.
                if (this.previousCacheKey.IsBlank())
                {
                    this.previousCacheKey = cacheKey;
                }
                else if (cacheKey != this.previousCacheKey)
                {
                    this.previousCacheKey = cacheKey;
                    this.lastTimeExecuted = DateTimeProvider.Current.Now;
                    this.RunRefreshCategoryCache();
                    return;
                }

                // Example: with an interval of 60 and the last rebuild at 10:00, a tick at 10:40
                // returns, while a tick at 11:00:05 rebuilds and records 11:00:05.
                if (this.lastTimeExecuted.AddMinutes(this.performanceSettings.CategoryMenuCacheRefreshInterval) > DateTimeProvider.Current.Now)
                {
                    return;
                }

                this.lastTimeExecuted = DateTimeProvider.Current.Now;
                this.RunRefreshCategoryCache();
            }
            catch (Exception ex)
            {
                // Errors here are only logged; the load flag is set inside
                // RunRefreshCategoryCache.
                LogHelper.For(this).Error("There was an issue refreshing the category cache.", ex);
            }
            finally
            {
                if (timer != null)
                {
                    timer.Enabled = true;
                }
            }
        }

        private void RunRefreshCategoryCache()
        {
            // One unit of work serves every website in this pass.
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            try
            {
                var categoryUtilities = DependencyLocator.Current.GetInstance<ICategoryUtilities>();
                // Reads only active websites without tracking, and loads their languages eagerly
                // through Include and ThenInclude.
                foreach (var website in unitOfWork.GetRepository<Website>().GetTableAsNoTracking().Include(o => o.WebsiteLanguages).ThenInclude(p => p.Language).Where(o => o.IsActive))
                {
                    foreach (var languageCode in website.WebsiteLanguages.Where(o => o.IsLive).Select(o => o.Language.LanguageCode))
                    {
                        // Example: ",a,,b" gives [a, b]; an empty value gives an empty list, which
                        // becomes one empty identifier so the website still gets entries.
                        var microSiteIdentifiers = website.MicroSiteIdentifiers.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (!microSiteIdentifiers.Any())
                        {
                            microSiteIdentifiers.Add(string.Empty);
                        }

                        foreach (var microSiteIdentifier in microSiteIdentifiers)
                        {
                            var stopwatch = Stopwatch.StartNew();
                            var baseCategoryDictionaryKey = categoryUtilities.GetBaseCategoryDictionaryKey(website.Id, microSiteIdentifier, languageCode);
                            // Both dictionaries are built from the website id alone, so every
                            // microsite and language of one website gets content from the same
                            // calls, and only the keys differ.
                            CategoryCache.BaseCategoryDictionary[baseCategoryDictionaryKey] = categoryUtilities.BuildBaseCategoryDictionary(unitOfWork, website.Id);

                            var parentIdToSubCategoryDictionaryKey = categoryUtilities.GetParentIdToSubCategoryDictionaryKey(website.Id, microSiteIdentifier, languageCode);
                            CategoryCache.ParentIdToSubCategoryDictionary[parentIdToSubCategoryDictionaryKey] = categoryUtilities.BuildParentIdToSubCategoryDictionary(unitOfWork, website.Id);
                            LogHelper.For(this).Debug($"Refreshed category cache for {website.Name} {microSiteIdentifier} {languageCode}, elapsed milliseconds: {stopwatch.ElapsedMilliseconds}");
                        }
                    }
                }

                // This runs only after every website is processed; any exception instead leaves
                // the flag false and sets the message for the health check.
                CategoryCacheLoaded = true;
            }
            catch (Exception ex)
            {
                CategoryCacheLoaded = false;
                CategoryCacheLoadErrorMessage = "Error refreshing category menu cache " + ex.Message + ". See log for more info.";
                LogHelper.For(this).Error(CategoryCacheLoadErrorMessage, ex);
            }
            finally
            {
                // Runs after both success and failure: it closes the unit of work and clears
                // FallBackCache.
                unitOfWork.Close();
                FallBackCache.Clear();
            }
        }

        public Task<HealthCheckResult> CheckHealthAsync()
        {
            // Reads only the static flag and message, so it reflects the latest load attempt and
            // does no work of its own.
            return Task.FromResult(CategoryCacheLoaded
                ? HealthCheckResult.Healthy()
                : HealthCheckResult.Unhealthy(CategoryCacheLoadErrorMessage));
        }
    }
}
