/*
 * Wraps Entity Framework saves with stamping, auditing and cache clearing. Before each save,
 * PreProcessChanges walks the tracked added, modified and deleted entries. It fills Id and the
 * created/modified fields, writes audit entries for selected entity kinds, and collects the
 * changed entity type names. After the base save returns, PostProcessChanges invalidates the
 * entity cache for each collected name. The model combines entity configurations from this
 * assembly and, when one is provided, an extensions assembly. DataProtectionKey rows are stored
 * here but skipped by stamping, auditing and cache invalidation.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using Jalnotec.Core.Interfaces.Data;
using Microsoft.AspNetCore.DataProtection.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace Jalnotec.Data.Providers.EntityFramework
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Providers.EntityFramework.EntityConfigurations;

    public class CommerceContext : DbContext, IDataProtectionKeyContext
    {
        private readonly IGuidGenerator guidGenerator;
        private readonly IEntityCacheManager entityCacheManager;
        private const string DataProtectionKey = nameof(DataProtectionKey);
        private readonly IAssemblyProvider assemblyProvider;

        /// <summary>
        /// Runs only after the base save has returned, so a save that throws leaves the cache
        /// untouched.
        /// </summary>
        private void PostProcessChanges(IEnumerable<string> changedEntityTypeNames)
        {
            foreach (var changedEntityTypeName in changedEntityTypeNames)
            {
                if (changedEntityTypeName == DataProtectionKey)
                {
                    continue;
                }

                this.entityCacheManager.InvalidateCache(changedEntityTypeName);
            }
        }

        /// <summary>
        /// With no HTTP context, as in background work, the name falls back to the site context's
        /// user profile; an unauthenticated request that has a context gets "Unknown".
        /// </summary>
        private static string GetCurrentUserName()
        {
            var httpContext = HttpContextProvider.Current.HttpContext;
            if (httpContext?.User?.Identity?.IsAuthenticated == true)
            {
                return httpContext.User.Identity.Name ?? "Unknown";
            }

            if (httpContext == null)
            {
                var userProfile = SiteContext.Current?.UserProfileDto;
                if (userProfile != null)
                {
                    return userProfile.UserName;
                }
            }

            return "Unknown";
        }

        /// <summary>
        /// Audits system settings, integration connections, custom-property configurations,
        /// websites, types whose name starts with "Job", and any change made during a request under
        /// /api/v1/admin; &amp;&amp; binds tighter than ||, so only custom PropertyConfiguration
        /// rows match the first test.
        /// </summary>
        private static bool ShouldPerformAudit(Data.Entities.EntityBase entityBase, string entityTypeName)
        {
            if (entityBase is Data.Entities.SystemSetting || entityBase is Data.Entities.IntegrationConnection ||
                entityBase is Data.Entities.PropertyConfiguration entity && entity.IsCustomProperty)
            {
                return true;
            }

            if (entityTypeName.StartsWith("Job") || entityBase is Data.Entities.Website)
            {
                return true;
            }

            var httpContext = HttpContextProvider.Current.HttpContext;
            if (httpContext is not null && httpContext.GetAbsolutePath().StartsWith("/api/v1/admin"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Values come through delegates so each dictionary is built only when needed. Example:
        /// Added gives only "New Values: Id: …,Name: …", Deleted gives only "Old Values: …", and
        /// Modified gives both, joined by a newline.
        /// </summary>
        private static string GetAuditMessage(EntityState entityState, Func<Dictionary<string, object>> getOriginalValues, Func<Dictionary<string, object>> getCurrentValues)
        {
            var message = string.Empty;
            
            if (entityState != EntityState.Added)
            {
                message = "Old Values: " + GetNameValueMessage((IDictionary<string, object>)getOriginalValues());
            }

            if (entityState != EntityState.Deleted)
            {
                message += (message.IsBlank() ? string.Empty : Environment.NewLine)
                           + "New Values: " + GetNameValueMessage((IDictionary<string, object>)getCurrentValues());
            }

            return message;
        }

        private static string GetNameValueMessage(IDictionary<string, object> row)
        {
            return string.Join(",", row.Select(o => $"{o.Key}: {o.Value}"));
        }

        public CommerceContext(DbContextOptions<CommerceContext> options): base(options)
        {
            // While EF design-time models are built, dependencies are not resolved, so the fields
            // stay null and saving through this instance would fail.
            if (AppSettingProvider.Current["BUILDING_EF_MODELS"].ToBool())
            {
                return;
            }

            this.guidGenerator = DependencyLocator.Current.GetInstance<IGuidGenerator>();
            this.entityCacheManager = DependencyLocator.Current.GetInstance<IEntityCacheManager>();
            this.assemblyProvider = DependencyLocator.Current.GetInstance<IAssemblyProvider>();
        }

        public DbSet<DataProtectionKey> DataProtectionKeys { get; set; }

        /// <summary>
        /// During EF model building assemblyProvider is null, so only this assembly's
        /// configurations are applied.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            modelBuilder.ApplyConfigurationsFromAssembly(Assembly.GetExecutingAssembly());

            var extensionsAssembly = this.assemblyProvider?.ExtensionsAssembly;
            if (extensionsAssembly != null)
            {
                modelBuilder.ApplyConfigurationsFromAssembly(extensionsAssembly);
            }
        }

        public override int SaveChanges()
        {
            // Must run before the base save, because afterwards the entries become Unchanged and
            // their states and original values are no longer available.
            var changedEntityTypeNames = this.PreProcessChanges();

            var result = base.SaveChanges();

            this.PostProcessChanges(changedEntityTypeNames);

            return result;
        }

        public override async Task<int> SaveChangesAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            var changedEntityTypeNames = this.PreProcessChanges();

            var result = await base.SaveChangesAsync(cancellationToken);
            
            this.PostProcessChanges(changedEntityTypeNames);

            return result;
        }

        /// <summary>
        /// The HashSet stores each type name once, so ten changed products cause one cache
        /// invalidation.
        /// </summary>
        private IEnumerable<string> PreProcessChanges()
        {
            var changedEntityTypeNames = new HashSet<string>();

            var now = DateTimeOffset.UtcNow;
            var username = GetCurrentUserName();
            foreach (var entry in this.ChangeTracker.Entries().Where(c => c.State == EntityState.Added || c.State == EntityState.Modified || c.State == EntityState.Deleted))
            {
                // This name is used for the DataProtectionKey skip, the cache key and the audit
                // title, so all three stay consistent.
                var entityTypeName = entry.Entity.GetType().GetEntityType().Name;

                if (entityTypeName == DataProtectionKey)
                {
                    continue;
                }

                changedEntityTypeNames.Add(entityTypeName);

                // Every other tracked entity must derive from EntityBase; any other type fails
                // this cast.
                var entityBase = (Data.Entities.EntityBase)entry.Entity;

                switch (entry.State)
                {
                    case EntityState.Added:
                        this.SetFieldsForAdd(entityBase, now, username);
                        break;
                    case EntityState.Modified:
                        SetFieldsForModify(entry, now, username);
                        break;
                }

                // Audit entries are written here, before the database save runs.
                if (ShouldPerformAudit(entityBase, entityTypeName))
                {
                    AuditLogProvider.Current.Log(username, entry.State + " - " + entityTypeName,
                        GetAuditMessage(entry.State, () => PropertyValuesToDictionary(entry.OriginalValues),
                            () => PropertyValuesToDictionary(entry.CurrentValues)));
                }
            }

            return changedEntityTypeNames;
        }

        /// <summary>
        /// Id is set before CustomProperties get their ParentId, so new child rows point at the
        /// generated Id. Created and modified times are always overwritten, while a CreatedBy or
        /// ModifiedBy already set by the caller is kept.
        /// </summary>
        private void SetFieldsForAdd(Data.Entities.EntityBase entity, DateTimeOffset now, string username)
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = this.guidGenerator.GenerateGuid();
            }

            entity.CustomProperties.Each(o => o.ParentId = entity.Id);
            entity.CreatedOn = now;
            entity.ModifiedOn = now;
            entity.CreatedBy ??= username;
            entity.ModifiedBy ??= username;
        }

        /// <summary>
        /// Goes through CurrentValues.SetValues, so the tracker records ModifiedOn, and ModifiedBy
        /// when included, as changed columns for this update.
        /// </summary>
        private static void SetFieldsForModify(EntityEntry entry, DateTimeOffset now, string username)
        {
            var values = new Dictionary<string, object>
            {
                ["ModifiedOn"] = now
            };

            if (ShouldSetModifiedBy(entry))
            {
                values.Add("ModifiedBy", username);
            }

            entry.CurrentValues.SetValues(values);
        }

        private static bool ShouldSetModifiedBy(EntityEntry entry)
        {
            if (entry.Entity is Data.Entities.IntegrationJob)
            {
                return false;
            }

            // == here compares the two boxed values as object references, not as string contents;
            // integration jobs never get ModifiedBy overwritten.
            return entry.OriginalValues["ModifiedBy"] == entry.CurrentValues["ModifiedBy"];
        }

        private static Dictionary<string, object> PropertyValuesToDictionary(PropertyValues propertyValues)
        {
            // Builds a name-to-value map of every property in the snapshot, used only for the
            // audit text.
            return propertyValues.Properties.ToDictionary(property => property.Name, property => propertyValues[property.Name]);
        }
    }
}
