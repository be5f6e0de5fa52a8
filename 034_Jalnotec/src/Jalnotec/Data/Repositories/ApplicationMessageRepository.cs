/*
 * Looks up application messages by name, preferring a row for the given website over a global row
 * whose WebsiteId is null. When neither exists, it creates one with the default text, saves it and
 * refreshes the "ApplicationMessage" entity cache. The cached variant reads the entity cache first
 * and falls back to the database path when the cache has no usable value.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class ApplicationMessageRepository : Repository<ApplicationMessage>, IApplicationMessageRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public ApplicationMessageRepository(IEntityCacheManager entityCacheManager)
        {
            this.EntityCacheManager = entityCacheManager;
        }

        /// <summary>
        /// Both lookups use no-tracking queries. A created message gets no WebsiteId here, and the
        /// cache refresh after Save lets later cached reads see it.
        /// </summary>
        public ApplicationMessage GetOrCreateByName(string name, string defaultMessage, Guid? websiteId, string description = "")
        {
            ApplicationMessage applicationMessage;
            if (websiteId.HasValue)
            {
                applicationMessage = this.GetTableAsNoTracking().FirstOrDefault(o => o.Name == name && o.WebsiteId == websiteId);
                if (applicationMessage != null)
                {
                    return applicationMessage;
                }
            }
            applicationMessage = this.GetTableAsNoTracking().FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
            if (applicationMessage != null)
            {
                return applicationMessage;
            }
            applicationMessage = this.Create();
            applicationMessage.Name = name;
            applicationMessage.Message = defaultMessage;
            applicationMessage.Description = description;
            this.Insert(applicationMessage);
            this.DataProvider.Save();
            this.EntityCacheManager.RefreshEntityCache("ApplicationMessage");
            return applicationMessage;
        }

        public ApplicationMessage GetOrCreateCachedByName(string name, string defaultMessage, Guid? websiteId, string description = "")
        {
            string entityCacheValue = null;
            if (websiteId.HasValue)
            {
                // The website key is the website Guid in its default 36-character form with the
                // name appended directly after it. If that key has no value, the global name key
                // is tried next.
                entityCacheValue = this.EntityCacheManager.GetEntityCacheValue<ApplicationMessage>(string.Format("{0}{1}", websiteId.Value, name));
            }
            if (entityCacheValue == null)
            {
                entityCacheValue = this.EntityCacheManager.GetEntityCacheValue<ApplicationMessage>(name);
            }

            // A cached value is read as a 36-character Guid followed by the message text. A
            // missing or shorter value goes to the database lookup, which may also create the
            // message.
            if (entityCacheValue == null || entityCacheValue.Length < 36)
            {
                return this.GetOrCreateByName(name, defaultMessage, websiteId, description);
            }
            // An unparseable Guid prefix returns null instead of falling back to the database.
            if (!Guid.TryParse(entityCacheValue.Substring(0, 36), out var result))
            {
                return null;
            }
            // Only Id and Message are filled in; the object is not loaded from the table.
            return new ApplicationMessage
            {
                Id = result,
                Message = entityCacheValue.Substring(36)
            };
        }
    }
}
