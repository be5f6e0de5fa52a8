/*
 * An Entity Framework context on the connection string named Jalnotec.Commerce that maps just
 * SimpleSystemSetting and SimpleWebsite. SaveChanges snapshots the added, modified and deleted
 * state entries and lets PreProcessChanges stamp ids, timestamps and user names on EntityBase
 * entities and audit-log each system setting change. It then saves and has PostProcessChanges
 * invalidate the entity cache for each changed entity name. ValidateEntity hands each entry's
 * current values to the located IEntityValidator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.Validation;
using EntityState = System.Data.Entity.EntityState;
using System.Linq;
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Core.SystemSetting
{
    internal class SystemSettingsDbContext : DbContext
    {
        public SystemSettingsDbContext()
            : base("name=Jalnotec.Commerce")
        {
            // Tries to run later queries at read uncommitted; any failure is swallowed so the
            // context is still constructed.
            try
            {
                this.Database.ExecuteSqlCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
            }
            catch
            {
            }
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new EntityTypeConfiguration<SimpleSystemSetting>());
            modelBuilder.Configurations.Add(new EntityTypeConfiguration<SimpleWebsite>());
        }

        public override int SaveChanges()
        {
            string userName = GetCurrentUserName();

            // Forces a change scan so property edits show up as Modified even when automatic
            // change detection is off.
            this.ChangeTracker.DetectChanges();
            var changedEntities = ((IObjectContextAdapter)this).ObjectContext.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Deleted).ToList();
            // Names are taken now because base.SaveChanges moves the entries out of these states.
            // Entity entries give the entity's type name; relationship entries give the set name
            // up to the first underscore, so Order_Lines yields Order. Each list is de-duplicated
            // on its own, so a name can appear in both and be invalidated twice.
            var changedEntityNames = changedEntities.Where(o => o.IsRelationship == false).Select(o => o.Entity.GetType().GetEntityType().Name).Distinct().ToList();
            changedEntityNames.AddRange(changedEntities.Where(o => o.IsRelationship).Select(o => o.EntitySet.Name.Split('_')[0]).Distinct().ToList());

            // Runs before the save so the stamped values are persisted with it; the audit entries
            // are therefore written even if the save then throws.
            this.PreProcessChanges(userName, changedEntities);

            var returnValue = base.SaveChanges();

            // Reached only when the save succeeded; a thrown save leaves the caches untouched.
            this.PostProcessChanges(changedEntityNames);

            return returnValue;
        }
        
        /// <summary>
        /// Prefers the authenticated HTTP user; the site context's profile is consulted only when
        /// there is no HTTP context at all, so an anonymous web request yields Unknown.
        /// </summary>
        private static string GetCurrentUserName()
        {
            string userName = "Unknown";
            if (HttpContext.Current != null && HttpContext.Current.User != null && HttpContext.Current.User.Identity.IsAuthenticated)
            {
                userName = HttpContext.Current.User.Identity.Name;
            }
            else if (HttpContext.Current == null && SiteContext.Current != null && SiteContext.Current.UserProfileDto != null)
            {
                userName = SiteContext.Current.UserProfileDto.UserName;
            }

            return userName;
        }

        /// <summary>
        /// The primary purpose of this method is to gather up information about the changes need to be made to various fields and tables.
        /// </summary>
        /// <param name="userName">Gets or sets a user name.</param>
        /// <param name="changedEntities">Gets or sets the changed entity.</param>
        protected void PreProcessChanges(string userName, IEnumerable<ObjectStateEntry> changedEntities)
        {
            foreach (var objectStateEntry in changedEntities.Where(o => o.IsRelationship == false))
            {
                object entity = objectStateEntry.Entity;
                var entityBase = entity as EntityBase;
                if (entityBase != null)
                {
                    if (objectStateEntry.State == EntityState.Added)
                    {
                        // A caller-assigned id is kept; only an empty Guid is replaced with a
                        // generated one.
                        if (entityBase.Id == Guid.Empty)
                        {
                            entityBase.Id = DependencyLocator.Current.GetInstance<IGuidGenerator>().GenerateGuid();
                        }

                        // Must follow the id assignment so custom properties point at the final
                        // id.
                        entityBase.CustomProperties.ToList().ForEach(o => o.ParentId = entityBase.Id);

                        entityBase.CreatedOn = DateTimeOffset.UtcNow;
                        entityBase.ModifiedOn = DateTimeOffset.UtcNow;

                        // Creator and modifier are filled only when the caller left them null.
                        if (entityBase.CreatedBy == null)
                        {
                            entityBase.CreatedBy = userName;
                        }

                        if (entityBase.ModifiedBy == null)
                        {
                            entityBase.ModifiedBy = userName;
                        }
                    }
                    else if (objectStateEntry.State == EntityState.Modified)
                    {
                        // The change scan has already run, so with automatic detection off a plain
                        // property set would go unnoticed and writing through Entry marks the
                        // property modified; with it on, base.SaveChanges scans again and picks up
                        // the plain set.
                        if (this.Configuration.AutoDetectChangesEnabled)
                        {
                            entityBase.ModifiedOn = DateTimeOffset.UtcNow;
                        }
                        else
                        {
                            this.Entry(entityBase).Property(o => o.ModifiedOn).CurrentValue = DateTimeOffset.UtcNow;
                        }

                        // ModifiedBy is replaced only when the caller did not change it, and never
                        // for an IntegrationJob.
                        if (objectStateEntry.OriginalValues["ModifiedBy"] == objectStateEntry.CurrentValues["ModifiedBy"] && !(objectStateEntry.Entity is IntegrationJob))
                        {
                            if (this.Configuration.AutoDetectChangesEnabled)
                            {
                                entityBase.ModifiedBy = userName;
                            }
                            else
                            {
                                this.Entry(entityBase).Property(o => o.ModifiedBy).CurrentValue = userName;
                            }
                        }
                    }

                    if (entityBase is SimpleSystemSetting)
                    {
                        // The action text joins the entry state and a fixed suffix, for example
                        // Modified - SystemSetting.
                        AuditLogProvider.Current.Log(userName, objectStateEntry.State + " - SystemSetting", GetAuditMessage(objectStateEntry), string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Post process the changes in cache. Clear the instance based caches of any changes made.
        /// </summary>
        /// <param name="changedEntityNames">Gets or sets the names of the tables that have had changes.</param>
        private void PostProcessChanges(IEnumerable<string> changedEntityNames)
        {
            var cacheManager = DependencyLocator.Current.GetInstance<IEntityCacheManager>();
            foreach (var changedEntityName in changedEntityNames)
            {                
                cacheManager.InvalidateCache(changedEntityName);
            }
        }

        private static string GetAuditMessage(ObjectStateEntry objectStateEntry)
        {
            // Added entries log only new values and Deleted entries only old ones, since a deleted
            // entry has no current values; a modified entry logs both, separated by a newline.
            var auditMessage = string.Empty;
            if (objectStateEntry.State != EntityState.Added)
            {
                auditMessage = GetNameValueMessage("Old Values: ", objectStateEntry.OriginalValues);
            }

            if (objectStateEntry.State != EntityState.Deleted)
            {
                auditMessage += (auditMessage.IsBlank() ? string.Empty : Environment.NewLine) + GetNameValueMessage("New Values: ", objectStateEntry.CurrentValues);
            }

            return auditMessage;
        }

        private static string GetNameValueMessage(string prefixMessage, IDataRecord values)
        {
            var nameValueMessage = string.Empty;
            for (var ordinal = 0; ordinal < values.FieldCount; ordinal++)
            {
                // Builds pairs such as Name: Foo,Value: 10, joined by a bare comma.
                nameValueMessage += $"{(nameValueMessage.IsBlank() ? string.Empty : ",")}{values.GetName(ordinal)}: {values[ordinal]}";
            }

            return prefixMessage + nameValueMessage;
        }

        protected override DbEntityValidationResult ValidateEntity(DbEntityEntry entityEntry, IDictionary<object, object> items)
        {
            // Property names become lower-cased dictionary keys, GetObjectType maps a proxy type
            // back to its entity type, and the last argument tells the validator whether the
            // entity is new.
            var values = entityEntry.CurrentValues.PropertyNames.ToDictionary(o => o.ToLower(), o => entityEntry.CurrentValues.GetValue<object>(o));
            var objectType = ObjectContext.GetObjectType(entityEntry.Entity.GetType());
            var errors = DependencyLocator.Current.GetInstance<IEntityValidator>().Validate(objectType, values, entityEntry.State == EntityState.Added);
            if (errors.Any())
            {
                // Each error's key becomes the property name and its value the message; with no
                // errors an empty, valid result is returned.
                return new DbEntityValidationResult(entityEntry, errors.Select(o => new DbValidationError(o.Key, o.Value)));
            }

            return new DbEntityValidationResult(entityEntry, Enumerable.Empty<DbValidationError>());
        }
    }
}
