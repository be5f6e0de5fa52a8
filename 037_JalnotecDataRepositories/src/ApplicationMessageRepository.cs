/*
 * Resolves application messages by name, preferring a website-specific row over the global one
 * whose WebsiteId is null, and creates and saves a global row with the default text when neither
 * exists. The cached variant reads a string from the entity cache whose first 36 characters are
 * the message's Guid and whose remainder is its text, and falls back to the database lookup when
 * the cache has nothing usable.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    public class ApplicationMessageRepository : Repository<ApplicationMessage>, IApplicationMessageRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public ApplicationMessageRepository(IEntityCacheManager entityCacheManager)
        {
            this.EntityCacheManager = entityCacheManager;
        }

        /// <summary>
        /// The message created here gets no WebsiteId, so it is global even when a websiteId was
        /// passed.
        /// </summary>
        public ApplicationMessage GetOrCreateByName(string name, string defaultMessage, Guid? websiteId, string description = "")
        {
            ApplicationMessage message;

            if (websiteId != null)
            {
                message = this.GetTableAsNoTracking().FirstOrDefault(o => o.Name == name && o.WebsiteId == websiteId);
                if (message != null)
                {
                    return message;
                }
            }

            // Reached when websiteId is null or no site row exists; the global row serves as the
            // fallback.
            message = this.GetTableAsNoTracking().FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
            if (message != null)
            {
                return message;
            }

            message = this.Create();
            message.Name = name;
            message.Message = defaultMessage;
            message.Description = description;
            this.Insert(message);

            this.DataProvider.Save();

            // The ApplicationMessage entity cache is refreshed only after the save, so the new row
            // is in the database when the cache is rebuilt.
            this.EntityCacheManager.RefreshEntityCache(nameof(ApplicationMessage));

            return message;
        }

        public ApplicationMessage GetOrCreateCachedByName(string name, string defaultMessage, Guid? websiteId, string description = "")
        {
            string value = null;

            if (websiteId != null)
            {
                // The site key is the Guid's default string followed directly by the name, with no
                // separator.
                value = this.EntityCacheManager.GetEntityCacheValue<ApplicationMessage>($"{websiteId.Value}{name}");
            }
            if (value == null)
            {
                value = this.EntityCacheManager.GetEntityCacheValue<ApplicationMessage>(name);
            }

            // A value shorter than 36 characters cannot hold a Guid prefix, so it is treated as a
            // miss.
            if (value == null || value.Length < 36)
            {
                return this.GetOrCreateByName(name, defaultMessage, websiteId, description);
            }

            if (!Guid.TryParse(value.Substring(0, 36), out Guid id))
            {
                // A malformed prefix returns null rather than falling back to the database.
                return null;
            }

            // The result is built from the cache string alone and carries only Id and Message;
            // Name, WebsiteId and Description stay unset.
            return new ApplicationMessage { Id = id, Message = value.Substring(36) };
        }
    }
}
