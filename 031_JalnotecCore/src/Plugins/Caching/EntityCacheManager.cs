/*
 * Keeps process-wide, in-memory copies of a fixed set of lookups: key/value maps read by SQL, and
 * object lists from registered runners. Each entity has a Guid row in the EntityCacheState table.
 * InvalidateCache writes a new Guid for the entity and for any entity that lists it as related,
 * and a timer per entity polls that row, waits for it to stop changing, then reloads.
 * StartEntityCache must run first: on a background task it seeds the rows, loads every entity,
 * sets EntityCacheIsLoaded for the health check and starts the timers, which StopEntityCache
 * disposes. The dictionaries are static and so shared by all instances, while the InCache flags
 * belong to each instance's configuration.
 */
namespace Jalnotec.Core.Plugins.Caching
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Timers;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.HealthCheck;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Plugins.Caching;

    using Microsoft.Extensions.Hosting;

    public class EntityCacheManager : IEntityCacheManager, ISingletonLifetime, IHealthCheck
    {
        /// <summary>
        /// Key of the entry whose SQL maps each CacheKeySuffix name, with "_Validator" appended, to
        /// its suffix.
        /// </summary>
        public const string CacheKeySuffixEntityName = "CacheKeySuffix";
        protected readonly Microsoft.Extensions.Hosting.IHostEnvironment HostEnvironment;
        protected readonly IConnectionStringProvider ConnectionStringProvider;

        /// <summary>
        /// Read from app settings on every access and falls back to 1000 ms when the setting is
        /// absent; StartMonitoringCache reads it once per timer it creates.
        /// </summary>
        protected TimeSpan CacheInvalidationInterval => TimeSpan.FromMilliseconds(int.Parse(AppSettingProvider.Current["EntityCacheManagerInvalidationIntervalInMS"] ?? "1000"));

        /// <summary>
        /// Gap between polls in WaitForCacheStateToStabilize; because two equal reads are needed, a
        /// reload waits at least 200 ms.
        /// </summary>
        protected TimeSpan WaitForCacheStateToStabilizeInterval => TimeSpan.FromMilliseconds(100);

        /// <summary>
        /// Pause after each failed attempt in CacheEntity and RunSqlWithRetries.
        /// </summary>
        protected TimeSpan DatabaseRetryInterval => TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// Built once in the constructor; its keys must match both typeof(T).Name in the generic
        /// readers and the names passed to InvalidateCache.
        /// </summary>
        protected Dictionary<string, EntityCacheConfiguration> CacheableEntities { get; }

        public static string EntityCacheLoadErrorMessage => "Initial entity cache load not yet complete.";

        /// <summary>
        /// Only StartEntityCache sets this, after the state rows and Guids for every entity were
        /// read without an exception; no code here sets it back to false.
        /// </summary>
        public static bool EntityCacheIsLoaded { get; private set; }

        /// <summary>
        /// One timer per entity, created in StartMonitoringCache and stopped in StopEntityCache.
        /// </summary>
        protected readonly List<System.Timers.Timer> Timers = new List<System.Timers.Timer>();
        /// <summary>
        /// The Guid each entity was last loaded under; ValidateCache compares it with the database
        /// value to decide whether to reload.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Guid> EntityCacheState = new ConcurrentDictionary<string, Guid>();
        /// <summary>
        /// Key/value maps filled by CacheWithSqlStatement, with keys already lowercased.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Dictionary<string, string>> EntityCache = new ConcurrentDictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Lists returned by GetListToCache, stored as object and cast back to
        /// IEnumerable&lt;TDto&gt; when read.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> EntityListCache = new ConcurrentDictionary<string, object>();

        public EntityCacheManager(Microsoft.Extensions.Hosting.IHostEnvironment hostEnvironment, IConnectionStringProvider connectionStringProvider)
        {
            this.HostEnvironment = hostEnvironment;
            this.ConnectionStringProvider = connectionStringProvider;
            // GetCacheableEntities reads DbConnectionFactory.IsSqlServer, so the SQL dialect of
            // each entry is fixed when the instance is built.
            this.CacheableEntities = this.GetCacheableEntities();
        }

        public virtual string GetEntityCacheValue(string entityName, string key)
        {
            // InCache is false until CacheEntity first succeeds, and it is false again after five
            // failed attempts in a row, so stale data in EntityCache is not served.
            if (!this.IsInCache(entityName))
            {
                return null;
            }

            if (!EntityCache.TryGetValue(entityName, out var entityValues))
            {
                return null;
            }

            // Trims and lowercases the key to match how rows were stored; for example " ABC-1 "
            // looks up "abc-1".
            if (!entityValues.TryGetValue(key.Trim().ToLowerInvariant(), out var value))
            {
                return null;
            }

            return value;
        }

        /// <summary>
        /// Uses the simple type name, so the type must be named exactly like a key in
        /// CacheableEntities.
        /// </summary>
        public virtual string GetEntityCacheValue<T>(string key) where T : IBusinessObject
        {
            return this.GetEntityCacheValue(typeof(T).Name, key);
        }

        public virtual IEnumerable<TDto> GetEntityListCacheValue<TEntity, TDto>()
            where TEntity : IBusinessObject
            where TDto : IEntityDto
        {
            var entityName = typeof(TEntity).Name;

            if (!this.IsCacheable(entityName))
            {
                throw new ArgumentOutOfRangeException(entityName + " is not in the entity cache");
            }

            IEnumerable<TDto> collection = null;

            // Takes the cached list only when the entity loaded successfully; the "as" cast gives
            // null when the stored list is not an IEnumerable<TDto>.
            if (this.IsInCache(entityName) && EntityListCache.TryGetValue(entityName, out var entityListCacheValue))
            {
                collection = entityListCacheValue as IEnumerable<TDto>;
            }

            // On a miss it reads from the runner directly and does not store the result, so the
            // cache is filled only by CacheEntity.
            return collection ?? this.GetEntityListFromDatabase<TEntity, TDto>();
        }

        /// <summary>
        /// Changes only database rows and never memory; every process polling EntityCacheState then
        /// sees a new Guid and reloads on its next tick.
        /// </summary>
        public virtual void InvalidateCache(string entityName)
        {
            var entityNames = new List<string>();

            if (this.IsCacheable(entityName))
            {
                entityNames.Add(entityName);
            }

            // The name itself need not be cacheable. For example InvalidateCache("Product")
            // matches no key but is listed by DiscontinuedProducts, so only that entry's row is
            // updated.
            entityNames.AddRange(
                from o in this.CacheableEntities
                where o.Value.RelatedEntities.Contains(entityName)
                select o.Key);

            // A name that is neither cacheable nor related to any entry makes no database call.
            if (entityNames.Count == 0)
            {
                return;
            }

            foreach (var name in entityNames)
            {
                // An upsert that stores a freshly generated Guid, so ValidateCache finds a
                // mismatch whether or not the row existed before.
                var sql = !DbConnectionFactory.IsSqlServer
                    ? "INSERT INTO EntityCacheState (EntityName, CurrentCacheId) VALUES (@EntityName, gen_random_uuid()) ON CONFLICT (EntityName) DO UPDATE SET CurrentCacheId = EXCLUDED.CurrentCacheId"
                    : @"
                IF NOT EXISTS(SELECT 1 FROM EntityCacheState WITH (NOLOCK) WHERE EntityName = @EntityName)
                    INSERT INTO EntityCacheState VALUES (@EntityName, NEWID())
                ELSE
                    UPDATE EntityCacheState SET CurrentCacheId = NEWID() WHERE EntityName = @EntityName";

                this.RunSqlWithRetries(sql, name);
            }
        }

        public virtual void ForceRefreshEntityCache(string entityName = "")
        {
            // With a blank name it wipes the rows and all memory, reseeds, then reloads every
            // entity synchronously on the calling thread.
            if (entityName.IsBlank())
            {
                this.Clear();
                foreach (var name in this.CacheableEntities.Select(o => o.Key))
                {
                    this.CacheEntity(name, this.GetCurrentCacheId(name));
                }
            }
            else
            {
                // With a named entity it invalidates it and reloads it on this instance right
                // away.
                this.RefreshEntityCache(entityName, true);
            }
        }

        /// <summary>
        /// Only writes new Guids, so the reload happens on the next timer tick.
        /// </summary>
        public virtual void RefreshEntityCache(string entityName)
        {
            this.RefreshEntityCache(entityName, false);
        }

        private void RefreshEntityCache(string entityName, bool cacheImmediately = false)
        {
            if (!this.IsCacheable(entityName))
            {
                return;
            }

            // This also invalidates related entities, and those reload only through their timers,
            // even when cacheImmediately is true.
            this.InvalidateCache(entityName);

            if (cacheImmediately)
            {
                // Reads the Guid just written back from the database, so the stored state matches
                // it and the next timer tick does not reload again.
                this.CacheEntity(entityName, this.GetCurrentCacheId(entityName));
            }
        }

        public virtual void StartEntityCache()
        {
            LogHelper.For(this).Debug("Starting EntityCacheManager");

            // Returns at once. Until the task finishes, reads return null or fall back to the
            // database, and the health check reports unhealthy.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Seeds the rows first so each GetCurrentCacheId call below finds an existing
                    // Guid.
                    this.InitializeCacheState();

                    foreach (var name in this.CacheableEntities.Select(o => o.Key))
                    {
                        this.CacheEntity(name, this.GetCurrentCacheId(name));
                    }

                    // CacheEntity logs its own failures and does not throw, so an entity can still
                    // be unloaded at this point; only failures while reading the state rows skip
                    // this line.
                    EntityCacheIsLoaded = true;
                }
                catch (Exception ex)
                {
                    LogHelper.For(this).Error("Unable to load entity cache: " + ex.Message, ex);
                }

                // Runs after a failed load as well, so the timers can still load the entities
                // later.
                this.StartMonitoringCache();
            });
        }

        public virtual void StopEntityCache()
        {
            LogHelper.For(this).Debug("Stopping EntityCacheManager");

            // The timers are disposed but stay in the list, and the static caches keep their data.
            foreach (var timer in this.Timers)
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        public virtual void Clear()
        {
            // Deleting the rows affects every process that shares the database: on their next tick
            // they read a new Guid and reload.
            this.RunSqlWithRetries(DbConnectionFactory.IsSqlServer ? "DELETE EntityCacheState" : "DELETE FROM EntityCacheState");
            EntityCacheState.Clear();
            EntityCache.Clear();
            EntityListCache.Clear();

            // Reseeds with new Guids so later GetCurrentCacheId calls find rows; the InCache flags
            // are left unchanged.
            this.InitializeCacheState();
        }

        /// <summary>
        /// An entry with SqlStatement loads two columns, key then value, into EntityCache; an entry
        /// with GetListToCache loads into EntityListCache. RelatedEntities names tables whose
        /// invalidation also invalidates the entry.
        /// </summary>
        protected Dictionary<string, EntityCacheConfiguration> GetCacheableEntities()
        {
            return new Dictionary<string, EntityCacheConfiguration>
            {
                [CacheKeySuffixEntityName] = new EntityCacheConfiguration
                {
                    SqlStatement = DbConnectionFactory.IsSqlServer
                        ? @"SELECT Name + '_Validator', Suffix FROM CacheKeySuffix WITH (NOLOCK)"
                        : "SELECT Name || '_Validator', Suffix FROM CacheKeySuffix"
                },
                ["ApplicationMessage"] = new EntityCacheConfiguration
                {
                    SqlStatement = DbConnectionFactory.IsSqlServer
                        ? @"SELECT ISNULL(CAST(WebsiteId as nvarchar(100)),'') + RTRIM(Name), CAST(Id as nvarchar(100)) + Message FROM ApplicationMessage WITH (NOLOCK)"
                        : "SELECT COALESCE(CAST(WebsiteId AS varchar(100)), '') || RTRIM(Name), CAST(Id AS varchar(100)) || Message FROM ApplicationMessage"
                },
                ["TranslationDictionary"] = new EntityCacheConfiguration
                {
                    SqlStatement = DbConnectionFactory.IsSqlServer
                        ? @"SELECT ISNULL(CAST(LanguageId as nvarchar(100)),'') + RTRIM(Source) + RTRIM(Keyword), Translation FROM TranslationDictionary WITH (NOLOCK)"
                        : "SELECT COALESCE(CAST(LanguageId AS varchar(100)), '') || RTRIM(Source) || RTRIM(Keyword), Translation FROM TranslationDictionary"
                },
                ["DiscontinuedProducts"] = new EntityCacheConfiguration
                {
                    SqlStatement = DbConnectionFactory.IsSqlServer
                        ? @"SELECT LOWER(RTRIM(ErpNumber)), '1' FROM Product WITH (NOLOCK) WHERE IsDiscontinued = 1 AND ReplacementProductId IS NOT NULL"
                        : "SELECT LOWER(RTRIM(ErpNumber)), '1' FROM Product WHERE IsDiscontinued AND ReplacementProductId IS NOT NULL",
                    RelatedEntities = new List<string>
                    {
                        "Product"
                    }
                },
                ["Language"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<LanguageDto>>().GetList(),
                    RelatedEntities = new List<string>
                    {
                        "WebsiteLanguage"
                    }
                },
                ["Currency"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<CurrencyDto>>().GetList(),
                    RelatedEntities = new List<string>
                    {
                        "WebsiteCurrency",
                        "CurrencyRate"
                    }
                },
                ["Warehouse"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<WarehouseDto>>().GetList()
                },
                ["Persona"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<PersonaDto>>().GetList(),
                    RelatedEntities = new List<string>
                    {
                        "RuleManager",
                        "RuleClause"
                    }
                },
                ["Website"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<WebsiteDto>>().GetList()
                },
                ["BillToAddressField"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<BillToAddressFieldDto>>().GetList()
                },
                ["ShipToAddressField"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<ShipToAddressFieldDto>>().GetList()
                },
                ["HtmlRedirect"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<HtmlRedirectDto>>().GetList()
                },
                ["SearchTermRedirect"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<SearchTermRedirectDto>>().GetList()
                },
                ["SearchBoost"] = new EntityCacheConfiguration
                {
                    GetListToCache = () => DependencyLocator.Current.GetInstance<IEntityCacheRunner<SearchBoostDto>>().GetList()
                }
            };
        }

        protected IEnumerable<TDto> GetEntityListFromDatabase<TEntity, TDto>()
            where TEntity : IBusinessObject
            where TDto : IEntityDto
        {
            var entityName = typeof(TEntity).Name;

            if (!this.IsCacheable(entityName))
            {
                throw new ArgumentOutOfRangeException(entityName + " is not in the entity cache");
            }

            // The "as" cast gives null when the runner's list is not an IEnumerable<TDto>.
            return this.CacheableEntities[entityName].GetListToCache.Invoke() as IEnumerable<TDto>;
        }

        /// <summary>
        /// Inserts only missing rows and keeps existing Guids, so other instances already loaded
        /// under them stay current.
        /// </summary>
        protected void InitializeCacheState()
        {
            foreach (var name in this.CacheableEntities.Select(o => o.Key))
            {
                var sql = !DbConnectionFactory.IsSqlServer
                    ? "INSERT INTO EntityCacheState (EntityName, CurrentCacheId) VALUES (@EntityName, gen_random_uuid()) ON CONFLICT (EntityName) DO NOTHING"
                    : @"
                IF NOT EXISTS(SELECT 1 FROM EntityCacheState WITH (NOLOCK) WHERE EntityName = @EntityName)
                    INSERT INTO EntityCacheState VALUES (@EntityName, NEWID())";

                this.RunSqlWithRetries(sql, name);
            }
        }

        protected bool IsCacheable(string entityName)
        {
            return this.CacheableEntities.ContainsKey(entityName);
        }

        protected bool IsInCache(string entityName)
        {
            // True for an entity that is cacheable and whose last load succeeded; it says nothing
            // about whether the data is current.
            return this.CacheableEntities.TryGetValue(entityName, out var configuration) && configuration.InCache;
        }

        /// <summary>
        /// Validates that the cache exists.
        /// </summary>
        /// <param name="entityName">Name</param>
        protected void ValidateCache(string entityName)
        {
            if (!this.IsCacheable(entityName))
            {
                return;
            }

            var currentCacheId = this.GetCurrentCacheId(entityName);

            // No reload when the stored Guid equals the database Guid and the last load succeeded.
            if (EntityCacheState.TryGetValue(entityName, out var lastCachedCacheId) && lastCachedCacheId == currentCacheId && this.IsInCache(entityName))
            {
                // Covers data dropped from the static dictionaries, for example by Clear, while
                // this instance's InCache flag stayed true.
                if (!EntityCache.ContainsKey(entityName) && !EntityListCache.ContainsKey(entityName))
                {
                    this.CacheEntity(entityName, currentCacheId);
                }

                return;
            }

            // Otherwise it waits for the Guid to stop changing, so a burst of invalidations leads
            // to one reload instead of one per change.
            currentCacheId = this.WaitForCacheStateToStabilize(entityName, currentCacheId);

            this.CacheEntity(entityName, currentCacheId);
        }

        /// <summary>
        /// This monitors each table for changes then cache accordingly.
        /// </summary>
        protected void StartMonitoringCache()
        {
            // Timers are skipped only when the setting is "true" and the host runs in Development.
            if (AppSettingProvider.Current["DisableTimersForCleanerProfiling"].EqualsIgnoreCase("true")
                && this.HostEnvironment.IsDevelopment())
            {
                LogHelper.For(this).Debug("Not Starting EntityCacheManager Timers due to the AppSetting DisableTimersForCleanerProfiling");
                return;
            }

            foreach (var cacheableEntity in this.CacheableEntities)
            {
                var timer = new System.Timers.Timer
                {
                    Interval = this.CacheInvalidationInterval.TotalMilliseconds
                };

                // Each lambda captures its own loop variable, so every timer validates its own
                // entity.
                timer.Elapsed += (sender, args) => this.CacheInvalidationTimerElapsed(sender, args, cacheableEntity.Key);

                timer.Start();

                this.Timers.Add(timer);
            }
        }

        protected void CacheInvalidationTimerElapsed(
            object sender,
            ElapsedEventArgs e,
            string entityName)
        {
            var timer = (System.Timers.Timer)sender;

            try
            {
                // Disabling the timer during the run keeps it from starting another tick while a
                // slow reload or the stabilising wait is still running.
                timer.Enabled = false;

                this.ValidateCache(entityName);
            }
            catch (Exception ex)
            {
                // Failures with this exact message are not logged, for example when the state
                // table does not exist yet; the next tick tries again either way.
                if (ex.Message != "Invalid object name 'EntityCacheState'.")
                {
                    LogHelper.For(this).Error("Error monitoring Cache for " + entityName + ": " + ex.Message, ex);
                }
            }
            finally
            {
                // Always re-enable the timer, even if an error happens
                if (timer != null)
                {
                    timer.Enabled = true;
                }

                // Runs after every tick of every entity's timer.
                FallBackCache.Clear();
            }
        }

        /// <summary>
        /// This method monitors the id value to be sure it's no longer changing for about 200 milliseconds.
        /// </summary>
        protected Guid WaitForCacheStateToStabilize(string entityName, Guid currentCacheId)
        {
            // The count is not reset when the Guid changes, so the two matching reads need not be
            // consecutive. For example, starting at A and reading A, B, B: A matches (1), B
            // differs, B matches (2), and it returns B.
            var sameIdCount = 0;

            do
            {
                var lastCachedCacheId = currentCacheId;

                Thread.Sleep(this.WaitForCacheStateToStabilizeInterval);

                currentCacheId = this.GetCurrentCacheId(entityName);

                if (currentCacheId == lastCachedCacheId)
                {
                    sameIdCount++;
                }
            }
            while (sameIdCount < 2);

            return currentCacheId;
        }

        /// <summary>
        /// Gets the current cache id of the entity, creating one when none exists.
        /// </summary>
        protected Guid GetCurrentCacheId(string entityName)
        {
            var sql = DbConnectionFactory.IsSqlServer
                ? "SELECT CurrentCacheId FROM EntityCacheState WITH (NOLOCK) WHERE EntityName = @EntityName"
                : "SELECT CurrentCacheId FROM EntityCacheState WHERE EntityName = @EntityName";

            // Null when no row exists, DBNull when the column is null; RunSqlWithRetries rethrows
            // after five failed attempts.
            var cacheId = this.RunSqlWithRetries(sql, entityName, true);

            if (cacheId != null && cacheId != DBNull.Value)
            {
                return (Guid)cacheId;
            }

            // With no usable Guid, InvalidateCache writes a row with a new one and the recursive
            // call reads it back.
            this.InvalidateCache(entityName);

            return this.GetCurrentCacheId(entityName);
        }

        /// <summary>
        /// Builds cache for read scenarios.
        /// </summary>
        /// <param name="entityName">Entity Name</param>
        /// <param name="currentCacheId">Current Cache Id</param>
        protected void CacheEntity(string entityName, Guid currentCacheId)
        {
            if (!this.IsCacheable(entityName))
            {
                return;
            }

            var configuration = this.CacheableEntities[entityName];

            // Up to five attempts, 500 ms apart. A retry runs both loaders again, even if only one
            // of them failed.
            var retriesAllowed = 5;
            var attemptNumber = 1;

            while (attemptNumber <= retriesAllowed)
            {
                try
                {
                    if (!configuration.SqlStatement.IsBlank())
                    {
                        this.CacheWithSqlStatement(entityName, currentCacheId);
                    }

                    if (configuration.GetListToCache != null)
                    {
                        this.CacheEntityList(entityName, currentCacheId);
                    }

                    // Set only after every configured loader has succeeded.
                    configuration.InCache = true;
                }
                catch (Exception ex)
                {
                    if (attemptNumber >= retriesAllowed)
                    {
                        // After the fifth failure the entity is marked not cached, so reads return
                        // null or use the database while the old data stays in the static
                        // dictionaries. Nothing is thrown.
                        configuration.InCache = false;
                        LogHelper.For(this).Error("Unable to cache " + entityName + ": " + ex.Message, ex);
                    }

                    Thread.Sleep(this.DatabaseRetryInterval);

                    attemptNumber++;

                    continue;
                }

                // Leaves the loop after a successful attempt.
                break;
            }
        }

        protected void CacheWithSqlStatement(string entityName, Guid currentCacheId)
        {
            var configuration = this.CacheableEntities[entityName];

            var entityTable = new Dictionary<string, string>();

            using (var con = DbConnectionFactory.Create(this.ConnectionStringProvider.ConnectionString))
            {
                using (var com = con.CreateCommand())
                {
                    com.CommandText = configuration.SqlStatement;
                    con.Open();

                    var reader = com.ExecuteReader();
                    // An empty result stores an empty set under the current Guid.
                    while (reader.Read())
                    {
                        // Because keys are lowercased here, two rows that differ only in case
                        // collide, and Dictionary.Add then throws and fails the attempt.
                        entityTable.Add(reader.GetString(0).ToLowerInvariant(), reader.GetString(1));
                    }

                    // Replaces the whole dictionary in one step, so readers see either the old set
                    // or the new one; the set and its Guid are stored together, so a slower load of
                    // older rows can't leave them beside the newer Guid, which no timer would reload.
                    lock (EntityCacheState)
                    {
                        EntityCache[entityName] = entityTable;
                        EntityCacheState[entityName] = currentCacheId;
                    }
                }
            }
        }

        /// <summary>
        /// The list is built outside the lock, so a slow runner does not hold up other entities;
        /// only the paired store of list and Guid is locked.
        /// </summary>
        protected void CacheEntityList(string entityName, Guid currentCacheId)
        {
            var configuration = this.CacheableEntities[entityName];
            var entityList = configuration.GetListToCache.Invoke();
            lock (EntityCacheState)
            {
                EntityListCache[entityName] = entityList;
                EntityCacheState[entityName] = currentCacheId;
            }
        }

        /// <summary>
        /// Returns the scalar result when executeScalar is set and null otherwise. After the fifth
        /// failed attempt it rethrows the last exception, so callers see only persistent failures.
        /// </summary>
        protected object RunSqlWithRetries(string sql, string entityName = null, bool executeScalar = false)
        {
            var retriesAllowed = 5;
            var attemptNumber = 1;
            while (attemptNumber <= retriesAllowed)
            {
                try
                {
                    using (var conn = DbConnectionFactory.Create(this.ConnectionStringProvider.ConnectionString))
                    {
                        conn.Open();
                        using (var command = conn.CreateCommand())
                        {
                            command.CommandText = sql;
                            // Adds @EntityName only when a name is given, as for the parameterless
                            // DELETE in Clear.
                            if (!entityName.IsBlank())
                            {
                                DbConnectionFactory.AddParameter(command, "@EntityName", entityName);
                            }

                            if (executeScalar)
                            {
                                return command.ExecuteScalar();
                            }

                            command.ExecuteNonQuery();

                            return null;
                        }
                    }
                }
                catch (Exception)
                {
                    if (attemptNumber >= retriesAllowed)
                    {
                        throw;
                    }

                    Thread.Sleep(this.DatabaseRetryInterval);

                    attemptNumber++;
                }
            }

            return null;
        }

        /// <summary>
        /// Reports only whether the initial load finished; later per-entity failures do not change
        /// the result.
        /// </summary>
        public Task<HealthCheckResult> CheckHealthAsync() => Task.FromResult(
            EntityCacheIsLoaded ? HealthCheckResult.Healthy() : HealthCheckResult.Unhealthy(EntityCacheLoadErrorMessage));

        protected class EntityCacheConfiguration
        {
            /// <summary>
            /// Mutable per instance, and set by CacheEntity and read by IsInCache.
            /// </summary>
            public bool InCache { get; set; }

            public string SqlStatement { get; init; }

            public Func<object> GetListToCache { get; init; }

            /// <summary>
            /// Defaults to an empty list, so the Contains check in InvalidateCache works for
            /// entries that set none.
            /// </summary>
            public List<string> RelatedEntities { get; init; } = new List<string>();
        }
    }
}
