/*
 * Wraps Entity Framework saving with bookkeeping. Before each save, PreProcessChanges stamps ids,
 * timestamps and user names on pending entities and writes audit log entries. After a successful
 * save, PostProcessChanges invalidates the entity cache for every changed type. Entity mappings
 * are found by scanning assemblies when the model is built, and ValidateEntity hands each entity
 * to the injected IEntityValidator.
 */
namespace Jalnotec.Core.EntityFramework
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.ModelConfiguration;
    using System.Data.Entity.ModelConfiguration.Configuration;
    using System.Data.Entity.Validation;
    using System.Data.SqlClient;
    using EntityState = System.Data.Entity.EntityState;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Web;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Interfaces;

    public class CommerceContext : DbContext
    {
        /// <summary>
        /// Supplies the Id for added entities whose Id is still empty.
        /// </summary>
        private readonly IGuidGenerator guidGenerator;
        /// <summary>
        /// Told, after each successful save, which entity type names changed.
        /// </summary>
        private readonly IEntityCacheManager entityCacheManager;
        /// <summary>
        /// Entity type name that PostProcessChanges never invalidates in the cache.
        /// </summary>
        private const string DataProtectionKey = "DataProtectionKey";

        private readonly IEntityValidator entityValidator;

        /// <summary>
        /// Runs only after the base save succeeds, so a failed save leaves the cache untouched. A
        /// name that appeared both as an entity and as a relationship set reaches InvalidateCache
        /// twice.
        /// </summary>
        private void PostProcessChanges(IEnumerable<string> changedEntityTypeNames)
        {
            foreach (var entityTypeName in changedEntityTypeNames)
            {
                if (entityTypeName == DataProtectionKey)
                {
                    continue;
                }

                this.entityCacheManager.InvalidateCache(entityTypeName);
            }
        }

        /// <summary>
        /// Returns the authenticated request user, or "Unknown" when that user has no name. With no
        /// HTTP context at all (for example background work), it falls back to the site context's
        /// user profile. A request with no signed-in user gets "Unknown".
        /// </summary>
        private static string GetCurrentUserName()
        {
            var httpContext = HttpContextProvider.Current.HttpContext;
            if (httpContext?.User?.Identity?.IsAuthenticated ?? false)
            {
                return httpContext.User.Identity.Name ?? "Unknown";
            }

            if (httpContext == null)
            {
                var userProfileDto = SiteContext.Current?.UserProfileDto;
                if (userProfileDto != null)
                {
                    return userProfileDto.UserName;
                }
            }

            return "Unknown";
        }

        /// <summary>
        /// Audits changes to SystemSetting, IntegrationConnection, custom PropertyConfiguration,
        /// Website and any type whose name starts with "Job". Any other entity is audited only when
        /// changed during a request under /api/v1/admin.
        /// </summary>
        private static bool ShouldPerformAudit(EntityBase entityBase, string entityTypeName)
        {
            if (entityBase is SystemSetting || entityBase is IntegrationConnection || (entityBase is PropertyConfiguration propertyConfig && propertyConfig.IsCustomProperty))
            {
                return true;
            }

            if (entityTypeName.StartsWith("Job") || entityBase is Website)
            {
                return true;
            }

            if (HttpContextProvider.Current.HttpContext is HttpContextBase context)
            {
                if (context.GetAbsolutePath().StartsWith("/api/v1/admin"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The delegates let each state read only the side that exists: original values are never
        /// read for Added entries, and current values never for Deleted ones. A Modified entry
        /// yields "Old Values: …" and "New Values: …" on two lines.
        /// </summary>
        private static string GetAuditMessage(EntityState entityState, Func<Dictionary<string, object>> getOriginalValues, Func<Dictionary<string, object>> getCurrentValues)
        {
            var message = string.Empty;
            if (entityState != EntityState.Added)
            {
                message = "Old Values: " + GetNameValueMessage(getOriginalValues.Invoke());
            }

            if (entityState != EntityState.Deleted)
            {
                message += (message.IsBlank() ? string.Empty : Environment.NewLine) + "New Values: " +
                           GetNameValueMessage(getCurrentValues.Invoke());
            }

            return message;
        }

        /// <summary>
        /// Joins with a bare comma, e.g. {Name: "A", Price: 5} gives "Name: A,Price: 5".
        /// </summary>
        private static string GetNameValueMessage(IDictionary<string, object> row)
        {
            return string.Join(
                ",",
                row.Select(o => $"{o.Key}: {o.Value}"));
        }

        /// <summary>
        /// The "name=" form makes Entity Framework require a connection string of that name in
        /// configuration.
        /// </summary>
        public CommerceContext(IGuidGenerator guidGenerator, IEntityValidator entityValidator, IEntityCacheManager entityCacheManager)
            : base("name=Jalnotec.Commerce")
        {
            this.guidGenerator = guidGenerator;
            this.entityValidator = entityValidator;
            this.entityCacheManager = entityCacheManager;

            // Entity Framework calls ValidateEntity only when this is true, so the validator's
            // flag switches all save-time validation on or off.
            this.Configuration.ValidateOnSaveEnabled = this.entityValidator.ValidationEnabled;
            // Runs a command at construction, so creating a context already needs the database to
            // be reachable.
            this.Database.ExecuteSqlCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            // Despite its name, this holds types: concrete, non-generic ICommerceContextMapping
            // classes deriving from EntityTypeConfiguration<>.
            var assemblies = DependencyLocator.Current.GetInstance<IAssemblyProvider>().PotentialDependencyAssemblies
                .SelectMany(o => o.GetTypesWithLoaderExceptions())
                .Where(o => typeof(ICommerceContextMapping).IsAssignableFrom(o) && o.IsAbstract == false && o.IsGenericType == false && o.IsSubclassOfRawGeneric(typeof(EntityTypeConfiguration<>)));

            // Each type needs a parameterless constructor. The dynamic cast makes the generic Add
            // overload bind at run time to the mapping's real entity type.
            assemblies.Each(o => modelBuilder.Configurations.Add((dynamic)Activator.CreateInstance(o)));
        }

        public override int SaveChanges()
        {
            // Audit entries are written here, before the database call, so they are logged even if
            // the save then fails.
            PreProcessChanges(out var userName, out var changedEntityNames);
            try
            {
                var result = base.SaveChanges();
                this.PostProcessChanges(changedEntityNames);
                return result;
            }
            catch (DbEntityValidationException e)
            {
                throw new FormattedDbEntityValidationException(e);
            }
        }

        public override Task<int> SaveChangesAsync()
        {
            // Passes CancellationToken.None so both overloads share one path.
            return this.SaveChangesAsync(default);
        }

        public override async Task<int> SaveChangesAsync(System.Threading.CancellationToken cancellationToken)
        {
            PreProcessChanges(out var userName, out var changedEntityNames);
            try
            {
                var result = await base.SaveChangesAsync(cancellationToken);
                this.PostProcessChanges(changedEntityNames);
                return result;
            }
            catch (DbEntityValidationException e)
            {
                throw new FormattedDbEntityValidationException(e);
            }
        }

        private void PreProcessChanges(out string userName, out List<string> changedEntityNames)
        {
            userName = GetCurrentUserName();

            // Forces POCO edits into the state manager so the entries read next are current, even
            // when automatic change detection is off.
            this.ChangeTracker.DetectChanges();

            var objectStateEntries = ((IObjectContextAdapter)this).ObjectContext.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified).ToList();
            changedEntityNames = objectStateEntries
                .Where(o => !o.IsRelationship)
                .Select(o => o.Entity.GetType().GetEntityType().Name)
                .Distinct()
                .ToList();

            // For relationship entries, only the association set name's text before the first
            // underscore is kept, e.g. "Order_Lines" gives "Order".
            changedEntityNames.AddRange(objectStateEntries.Where(o => o.IsRelationship)
                .Select(o => o.EntitySet.Name.Split('_')[0])
                .Distinct()
                .ToList());

            foreach (var objectStateEntry in objectStateEntries.Where(o => !o.IsRelationship))
            {
                if (!(objectStateEntry.Entity is EntityBase entityBase))
                {
                    continue;
                }

                if (objectStateEntry.State == EntityState.Added)
                {
                    // A caller-assigned Id is kept. Custom properties get their ParentId after
                    // this, so they pick up a newly generated Id.
                    if (entityBase.Id == Guid.Empty)
                    {
                        entityBase.Id = this.guidGenerator.GenerateGuid();
                    }

                    entityBase.CustomProperties.Each(o => o.ParentId = entityBase.Id);

                    entityBase.CreatedOn = DateTime.UtcNow;
                    entityBase.ModifiedOn = DateTime.UtcNow;
                    // Creator and modifier names already set by the caller survive; only nulls
                    // fall back to the current user.
                    entityBase.CreatedBy = entityBase.CreatedBy ?? userName;
                    entityBase.ModifiedBy = entityBase.ModifiedBy ?? userName;
                }
                else if (objectStateEntry.State == EntityState.Modified)
                {
                    // With auto-detect on, the base save detects this direct property change
                    // again. With it off, the value must go through the entry so the tracker
                    // records it.
                    if (this.Configuration.AutoDetectChangesEnabled)
                    {
                        entityBase.ModifiedOn = DateTime.UtcNow;
                    }
                    else
                    {
                        // CurrentValue takes an object, so the value is boxed as the property's
                        // DateTimeOffset type rather than as a DateTime.
                        this.Entry(entityBase).Property("ModifiedOn").CurrentValue = (DateTimeOffset)DateTime.UtcNow;
                    }

                    // ModifiedBy is replaced with the current user only when its original and
                    // current values compare equal with == on object and the entity is not an
                    // IntegrationJob.
                    if (objectStateEntry.OriginalValues["ModifiedBy"] == objectStateEntry.CurrentValues["ModifiedBy"]
                        && objectStateEntry.Entity is IntegrationJob == false)
                    {
                        if (this.Configuration.AutoDetectChangesEnabled)
                        {
                            entityBase.ModifiedBy = userName;
                        }
                        else
                        {
                            this.Entry(entityBase).Property("ModifiedBy").CurrentValue = userName;
                        }
                    }
                }

                var entityTypeName = entityBase.GetType().GetEntityType().Name;
                if (ShouldPerformAudit(entityBase, entityTypeName))
                {
                    // The title combines the state and type, e.g. "Modified - Website". Deleted
                    // entries are audited too.
                    AuditLogProvider.Current.Log(userName, objectStateEntry.State + " - " + entityTypeName,
                        GetAuditMessage(objectStateEntry.State, () => DataRecordToDictionary(objectStateEntry.OriginalValues), () => DataRecordToDictionary(objectStateEntry.CurrentValues)), "");
                }
            }
        }

        /// <summary>
        /// Maps each field name to its value in field order.
        /// </summary>
        private static Dictionary<string, object> DataRecordToDictionary(IDataRecord dataRecord)
        {
            var row = new Dictionary<string, object>();

            for (var i = 0; i < dataRecord.FieldCount; i++)
            {
                row.Add(dataRecord.GetName(i), dataRecord[i]);
            }

            return row;
        }

        protected override DbEntityValidationResult ValidateEntity(DbEntityEntry entityEntry, IDictionary<object, object> items)
        {
            // Keys are lowercased, e.g. "ModifiedBy" becomes "modifiedby". Two properties
            // differing only by case would make ToDictionary throw.
            var lowerPropertyNames = entityEntry.CurrentValues.PropertyNames.ToDictionary(
                o => o.ToLower(),
                o => entityEntry.CurrentValues.GetValue<object>(o));

            // Unwraps an Entity Framework proxy type to the mapped entity class before validating.
            var type = ObjectContext.GetObjectType(entityEntry.Entity.GetType());

            // The third argument tells the validator whether the entity is being inserted. Each
            // returned key/value becomes a property name and message.
            var errors = this.entityValidator.Validate(type, lowerPropertyNames, entityEntry.State == EntityState.Added);

            if (errors.Any())
            {
                return new DbEntityValidationResult(entityEntry, errors.Select(o => new DbValidationError(o.Key, o.Value)));
            }

            return new DbEntityValidationResult(entityEntry, Array.Empty<DbValidationError>());
        }
    }
}
