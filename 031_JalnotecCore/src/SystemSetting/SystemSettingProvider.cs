/*
 * Stores named string settings in the SystemSetting table, either globally (null WebsiteId) or per
 * website, and serves reads from a snapshot cached for ten minutes. GetValues loads every setting
 * into a dictionary keyed by website id, with Guid.Empty for global rows, and lookups try the
 * chosen website before the global entry. Each write or delete opens its own context through
 * GetContext, saves, and then calls ClearCache so the next read rebuilds the snapshot. The target
 * website is an explicit override, else the id given to SetCurrentWebsiteId, else the only active
 * website when exactly one exists. Defaults passed to readers go into a static map shared by all
 * instances.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.SystemSetting
{
    /// <summary>
    /// Row of the SystemSetting table; Name plus WebsiteId form the natural key, and a null
    /// WebsiteId marks a global setting that LoadValues files under Guid.Empty.
    /// </summary>
    [Table("SystemSetting")]
    internal class SimpleSystemSetting : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        [NaturalKeyField(Order = 0)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Value { get; set; } = string.Empty;

        [NaturalKeyField(Order = 1)]
        public virtual Guid? WebsiteId { get; set; }
    }

    /// <summary>
    /// Only the key and the active flag of WebSite rows are mapped; LoadValues uses every id, while
    /// the single-website checks count only active rows.
    /// </summary>
    [Table("WebSite")]
    internal class SimpleWebsite : EntityBase
    {
        public virtual bool IsActive { get; set; } = true;
    }

    public class SystemSettingProvider : ISystemSettingProvider, IDependency, IHealthCheck
    {
        /// <summary>
        /// Base name passed to the key provider to build the cache key of the whole settings
        /// snapshot.
        /// </summary>
        protected const string SystemSettingKey = "SystemSetting";
        protected const string SystemSettingDefaultsKey = "SystemSettingDefaults";
        protected readonly ICacheManager CacheManager;
        protected readonly ISystemSettingsCacheKeyProvider SystemSettingsCacheKeyProvider;
        /// <summary>
        /// Website used when a caller passes no override; it is per instance, so it only affects
        /// calls made on this provider.
        /// </summary>
        private Guid? currentWebsiteId;
        
        public SystemSettingProvider(ICacheManager cacheManager, ISystemSettingsCacheKeyProvider systemSettingsCacheKeyProvider)
        {
            this.CacheManager = cacheManager;
            this.SystemSettingsCacheKeyProvider = systemSettingsCacheKeyProvider;
        }

        /// <summary>
        /// Returns the cached snapshot and builds it with LoadValues on a miss. ClearCache
        /// invalidates it only through the key provider's Reset, never by removing the entry from
        /// CacheManager.
        /// </summary>
        protected virtual Dictionary<Guid, Dictionary<string, string>> GetValues() =>
            this.CacheManager.Get(this.SystemSettingsCacheKeyProvider.BuildKey(SystemSettingKey), this.LoadValues, TimeSpan.FromMinutes(10.0));

        public T GetValue<T>(string name, T defaultValue, bool isEncrypted = false, Guid? overriddenWebsiteId = null) =>
            this.GetValue(defaultValue, isEncrypted, overriddenWebsiteId, name);
        
        /// <summary>
        /// Passing Guid.Empty as the website makes both lookups in TryGetValue hit the global
        /// dictionary, so only global rows are seen; T is not used and the raw string is returned.
        /// </summary>
        public bool GetGlobalValue<T>(string name, bool isEncrypted, out string value) =>
            this.TryGetValue(name, isEncrypted, Guid.Empty, out value);
        
        public T GetValue<T>(IEnumerable<string> names, T defaultValue, bool isEncrypted = false, Guid? overriddenWebsiteId = null) =>
            this.GetValue(defaultValue, isEncrypted, overriddenWebsiteId, names.ToArray());
        
        /// <summary>
        /// Tries each name in order and keeps the first one that is stored and converts to T. Later
        /// names are still visited so each one has its default registered. For names A and B, with
        /// A absent and B stored as "5", an int request returns 5; if B were "x" and failed to
        /// convert, the default would be returned.
        /// </summary>
        private T GetValue<T>(T defaultValue, bool isEncrypted = false, Guid? overriddenWebsiteId = null, params string[] names)
        {
            var wasFound = false;
            var value = defaultValue;
            foreach (var name in names)
            {
                this.SetDefaultValue(name, defaultValue);
                string storedValue;
                T convertedValue;
                if (!wasFound && this.TryGetValue(name, isEncrypted, overriddenWebsiteId, out storedValue) && ObjectHelper.TryConvertValue(storedValue, out convertedValue))
                {
                    value = convertedValue;
                    wasFound = true;
                }
            }
            return value;
        }

        /// <summary>
        /// Checks the resolved website's dictionary first and the global one second, so a site
        /// value overrides the global value. Throws ArgumentException when the resolved id has no
        /// entry in the snapshot, for example an id with no WebSite row or one added after the
        /// snapshot was built; a missing name is not an error and returns false.
        /// </summary>
        private bool TryGetValue(string name, bool isEncrypted, Guid? overriddenWebsiteId, out string value)
        {
            var valuesByWebsiteId = this.GetValues();
            // With no override, no current website, and either zero or several active websites,
            // the lookup uses Guid.Empty and so reads only global values.
            var websiteId = this.GetWebsiteId(overriddenWebsiteId) ?? Guid.Empty;
            if (!valuesByWebsiteId.TryGetValue(websiteId, out var websiteValues))
            {
                throw new ArgumentException($"There were no values in the SystemSettingsDictionary for the websiteId {websiteId}. It did have {string.Join(", ", valuesByWebsiteId.Keys.ToArray())}");
            }
            if (!valuesByWebsiteId.TryGetValue(Guid.Empty, out var globalValues))
            {
                throw new ArgumentException($"There were no values in the SystemSettingsDictionary for the id {Guid.Empty}. It did have {string.Join(", ", valuesByWebsiteId.Keys.ToArray())}");
            }
            if (!websiteValues.TryGetValue(name, out value) && !globalValues.TryGetValue(name, out value))
            {
                return false;
            }
            // Decryption happens after the fallback, so an encrypted name must be stored encrypted
            // at both the site level and the global level.
            if (isEncrypted)
            {
                value = EncryptionHelper.DecryptAes(value);
            }
            return true;
        }

        public void SetValue(string name, string value, bool isEncrypted = false, Guid? overriddenWebsiteId = null) =>
            this.SetValue(value, isEncrypted, overriddenWebsiteId, name);
        
        public void SetValue(IEnumerable<string> names, string value, bool isEncrypted = false, Guid? overriddenWebsiteId = null) =>
            this.SetValue(value, isEncrypted, overriddenWebsiteId, names.ToArray());

        public void Delete(string name, Guid? overriddenWebsiteId = null) => this.Delete(name, overriddenWebsiteId, true);
        
        public void Delete(IEnumerable<string> names, Guid? overriddenWebsiteId = null) => this.Delete(names, overriddenWebsiteId, true);

        public void Delete(string name, Guid? overriddenWebsiteId, bool clearCache) =>
            this.Delete(new []{name}, overriddenWebsiteId, clearCache);
        
        public void SetCurrentWebsiteId(Guid? websiteId) => this.currentWebsiteId = websiteId;

        /// <summary>
        /// StackTrace(1) skips ClearCache's own frame, so frame 0 is the direct caller, such as the
        /// SetValue that triggered the clear, and that caller is what gets logged.
        /// </summary>
        public void ClearCache()
        {
            this.SystemSettingsCacheKeyProvider.Reset();
            var stackTrace = new System.Diagnostics.StackTrace(1);
            var callingMethod = stackTrace.GetFrame(0).GetMethod();
            LogHelper.For(this).Info($"Settings cache has been cleared via {callingMethod.DeclaringType}.{callingMethod.Name}.\r\nStack:{stackTrace}");
        }
        
        /// <summary>
        /// Starts from the default last registered for the name, or default(T), with a null string
        /// turned into an empty string; a registered default of another type makes the cast throw
        /// InvalidCastException. For a non-global setting with zero or several active websites, the
        /// stored global value is returned when present, with that default as the fallback.
        /// </summary>
        public T GetDefaultValue<T>(string name, bool isEncrypted, bool isGlobal)
        {
            var val = default(T);

            if (SystemSettingProvider.DefaultValues.TryGetValue(name, out var defaultValueObject))
            {
                val = (T)defaultValueObject;
            }

            if (typeof(T) == typeof(string) && val == null)
            {
                val = (T)(object)string.Empty;
            }

            if (!isGlobal && !this.IsSingleWebsite())
            {
                return this.GetValue(name, val, isEncrypted, Guid.Empty);
            }

            return val;
        }

        public void DeleteGlobalValue(string name) => this.DeleteGlobalValue(name, true);

        /// <summary>
        /// Last writer wins: every GetValue call re-registers its default, so callers passing
        /// different defaults for one name overwrite each other in this static map.
        /// </summary>
        public void SetDefaultValue(string name, object defaultValue) => SystemSettingProvider.DefaultValues[name] = defaultValue;

        /// <summary>
        /// Resolution order is override, then current website, then the id of the only active
        /// website; null means global. GetSingleWebsiteId may run twice here, but both calls read
        /// the same cache entry.
        /// </summary>
        private Guid? GetWebsiteId(Guid? overriddenWebsiteId) => overriddenWebsiteId ?? this.currentWebsiteId ?? (this.GetSingleWebsiteId() != Guid.Empty ? this.GetSingleWebsiteId() : default(Guid?));
        
        /// <summary>
        /// Scans every non-global dictionary in the snapshot, so a value on any website counts,
        /// whether that site is active or not.
        /// </summary>
        public bool HasWebsiteSpecificValue(string name)
        {
            var valuesByWebsiteId = this.GetValues();
            foreach (var websiteId in valuesByWebsiteId.Keys.Where(o => o != Guid.Empty))
            {
                if (valuesByWebsiteId[websiteId].ContainsKey(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports healthy once any instance has completed LoadValues; the flag is static and is
        /// never set back to false.
        /// </summary>
        public Task<HealthCheckResult> CheckHealthAsync() => Task.FromResult(SettingsCached ? HealthCheckResult.Healthy() : HealthCheckResult.Unhealthy(SettingsCachedErrorMessage));
        
        private static readonly ConcurrentDictionary<string, object> DefaultValues = new ConcurrentDictionary<string, object>();
        
        private static string SettingsCachedErrorMessage => "Settings not yet cached.";
        
        private static bool SettingsCached { get; set; }

        /// <summary>
        /// Looks for the row of the exact website. In single-website mode, when no site row exists
        /// it falls back to the global row, and a new row is then created as global. Example: one
        /// active site, websiteId X and no rows at all produce a new row with a null WebsiteId.
        /// Only the value is encrypted, never the name.
        /// </summary>
        private void SetSingleValue(string name, string value, DbSet<SimpleSystemSetting> repository, Guid? websiteId, bool isEncrypted)
        {
            var simpleSystemSetting = repository.FirstOrDefault(o => o.Name == name && o.WebsiteId == websiteId);
            if (simpleSystemSetting == null && this.IsSingleWebsite())
            {
                websiteId = null;
                simpleSystemSetting = repository.FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
            }

            if (simpleSystemSetting == null)
            {
                simpleSystemSetting = repository.Create();
                simpleSystemSetting.Name = name;
                simpleSystemSetting.WebsiteId = websiteId;
                repository.Add(simpleSystemSetting);
            }

            simpleSystemSetting.Value = isEncrypted ? EncryptionHelper.EncryptAes(value) : value;
        }
        
        /// <summary>
        /// All names share one context and one SaveChanges, so they are written together. The cache
        /// is cleared only after the save succeeds; an exception before that leaves the cache
        /// untouched.
        /// </summary>
        private void SetValue(string value, bool isEncrypted = false, Guid? overriddenWebsiteId = null, params string[] names)
        {
            using (var context = this.GetContext())
            {
                var repository = context.Set<SimpleSystemSetting>();
                var websiteId = this.GetWebsiteId(overriddenWebsiteId);
                foreach (var name in names)
                {
                    this.SetSingleValue(name, value, repository, websiteId, isEncrypted);
                }

                context.SaveChanges();
            }

            this.ClearCache();
        }
        
        /// <summary>
        /// Uses the same site-then-global fallback as SetSingleValue in single-website mode, and
        /// names with no matching row are skipped silently. Callers removing many entries can pass
        /// clearCache false and clear once at the end.
        /// </summary>
        public void Delete(IEnumerable<string> names, Guid? overriddenWebsiteId, bool clearCache)
        {
            using (var context = this.GetContext())
            {
                var repository = context.Set<SimpleSystemSetting>();
                var websiteId = this.GetWebsiteId(overriddenWebsiteId);
                foreach (var name in names)
                {
                    var simpleSystemSetting = repository.FirstOrDefault(o => o.Name == name && o.WebsiteId == websiteId);
                    if (simpleSystemSetting == null && this.IsSingleWebsite())
                    {
                        simpleSystemSetting = repository.FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
                    }

                    if (simpleSystemSetting != null)
                    {
                        repository.Remove(simpleSystemSetting);
                    }
                }

                context.SaveChanges();
            }

            if (clearCache)
            {
                this.ClearCache();
            }
        }
        
        /// <summary>
        /// Starts with a dictionary for Guid.Empty and one empty dictionary per WebSite row, then
        /// files each setting under its website id, or under Guid.Empty when it is null. Every
        /// website therefore has an entry even with no settings, which TryGetValue relies on, and
        /// every non-null WebsiteId must match a WebSite row for the indexer to find it. Duplicate
        /// names for one website keep the last row read.
        /// </summary>
        protected Dictionary<Guid, Dictionary<string, string>> LoadValues()
        {
            var valuesByWebsiteId = new Dictionary<Guid, Dictionary<string, string>>()
            {
                {
                    Guid.Empty,
                    new Dictionary<string, string>()
                }
            };

            using (var context = this.GetContext())
            {
                foreach (var id in context.Set<SimpleWebsite>().AsNoTracking().Select(x => x.Id))
                {
                    valuesByWebsiteId.Add(id, new Dictionary<string, string>());
                }

                foreach (var simpleSystemSetting in context.Set<SimpleSystemSetting>().AsNoTracking())
                {
                    valuesByWebsiteId[simpleSystemSetting.WebsiteId ?? Guid.Empty][simpleSystemSetting.Name] = simpleSystemSetting.Value;
                }
            }

            SettingsCached = true;
            return valuesByWebsiteId;
        }

        /// <summary>
        /// Writes only the null-website row, creating it when absent, whatever the current website
        /// is.
        /// </summary>
        public void SetGlobalValue(string name, string value, bool isEncrypted = false)
        {
            using (var context = this.GetContext())
            {
                var repository = context.Set<SimpleSystemSetting>();
                var simpleSystemSetting = repository.FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
                if (simpleSystemSetting == null)
                {
                    simpleSystemSetting = repository.Create();
                    simpleSystemSetting.Name = name;
                    simpleSystemSetting.WebsiteId = null;
                    repository.Add(simpleSystemSetting);
                }

                simpleSystemSetting.Value = isEncrypted ? EncryptionHelper.EncryptAes(value) : value;
                context.SaveChanges();
            }

            this.ClearCache();
        }

        /// <summary>
        /// Overwrites the value on every row with this name, global or per site, then adds a global
        /// row when none exists. With no rows at all, All over the empty set is true, so only the
        /// global row is created. The All check runs as its own query, which does not matter here
        /// because the loop never changes WebsiteId.
        /// </summary>
        public void SetValueGlobalAndToAllSites(string name, string value, bool isEncrypted = false)
        {
            using (var context = this.GetContext())
            {
                var repository = context.Set<SimpleSystemSetting>();
                var systemSettings = repository.Where(o => o.Name == name);

                foreach (var systemSetting in systemSettings)
                {
                    systemSetting.Value = isEncrypted ? EncryptionHelper.EncryptAes(value) : value;
                }

                if (systemSettings.All(o => o.WebsiteId != null))
                {
                    SimpleSystemSetting newSystemSetting = repository.Create();
                    newSystemSetting.Name = name;
                    newSystemSetting.WebsiteId = null;
                    newSystemSetting.Value = isEncrypted ? EncryptionHelper.EncryptAes(value) : value;
                    repository.Add(newSystemSetting);
                }

                context.SaveChanges();
            }

            this.ClearCache();
        }

        /// <summary>
        /// Removes only the null-website row; when that row is missing, SaveChanges still runs with
        /// nothing to save.
        /// </summary>
        public void DeleteGlobalValue(string name, bool clearCache)
        {
            using (var context = this.GetContext())
            {
                var repository = context.Set<SimpleSystemSetting>();
                var simpleSystemSetting = repository.FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
                if (simpleSystemSetting != null)
                {
                    repository.Remove(simpleSystemSetting);
                }

                context.SaveChanges();
            }

            if (clearCache)
            {
                this.ClearCache();
            }
        }

        /// <summary>
        /// True only when exactly one active website exists; Take(2) stops the count at two. The
        /// result is cached for fifteen minutes under a literal key that the key provider does not
        /// build.
        /// </summary>
        private bool IsSingleWebsite()
        {
            return this.CacheManager.Get("IsSingleWebsite", () =>
            {
                using (var context = this.GetContext())
                {
                    return context.Set<SimpleWebsite>().AsNoTracking().Where(o => o.IsActive).Take(2).Count() == 1;
                }
            }, TimeSpan.FromMinutes(15));
        }

        /// <summary>
        /// Returns the id of the only active website, or Guid.Empty when there are none or several,
        /// so callers treat Guid.Empty as meaning there is no single site.
        /// </summary>
        private Guid GetSingleWebsiteId()
        {
            return this.CacheManager.Get("SingleWebsiteId", () =>
            {
                using (var context = this.GetContext())
                {
                    var websiteIds = context.Set<SimpleWebsite>()
                        .AsNoTracking()
                        .Where(o => o.IsActive)
                        .Select(o => o.Id)
                        .Take(2)
                        .ToArray();

                    return websiteIds.Length == 1 ? websiteIds[0] : Guid.Empty;
                }
            }, TimeSpan.FromMinutes(15));
        }

        /// <summary>
        /// Every read and write creates and disposes its own context through this method.
        /// </summary>
        internal virtual SystemSettingsDbContext GetContext()
        {
            return new SystemSettingsDbContext();
        }
    }
}
