/*
 * Builds cache keys that carry a per-name suffix stored in the CacheKeySuffix table, so changing
 * the stored suffix makes every key built earlier stop matching. BuildKey reads the suffix through
 * the entity cache. When that value is blank, it creates or fills the database row and then
 * refreshes the cache. Reset blanks the row, so the next BuildKey stores a fresh random suffix.
 * Subclasses supply only CacheKeySuffixName, which names the row.
 */
using System.Data.Common;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.EntityFramework;

namespace Jalnotec.Core.Providers
{
    public abstract class AbstractCacheKeyProvider
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        protected readonly IConnectionStringProvider ConnectionStringProvider;

        /// <summary>
        /// Together with cachedPerRequestKey, this memoizes PerRequestKey for the last suffix name
        /// seen, so the string is rebuilt only when CacheKeySuffixName returns a different value.
        /// </summary>
        private string previousCacheKeySuffixName;
        private string cachedPerRequestKey;

        protected AbstractCacheKeyProvider(IUnitOfWorkFactory unitOfWorkFactory, IEntityCacheManager entityCacheManager, IConnectionStringProvider connectionStringProvider)
        {
            this.EntityCacheManager = entityCacheManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.ConnectionStringProvider = connectionStringProvider;
        }

        /// <summary>
        /// Name of this provider's row in CacheKeySuffix, also used as the prefix of PerRequestKey.
        /// </summary>
        protected abstract string CacheKeySuffixName { get; }

        /// <summary>
        /// Lookup key into the "CacheKeySuffix" entity cache, formed as the name plus "_Validator".
        /// For a name of "Catalog" it is "Catalog_Validator". A null name yields just "_Validator"
        /// and leaves the memo untouched.
        /// </summary>
        protected string PerRequestKey
        {
            get
            {
                var cacheKeySuffixName = this.CacheKeySuffixName;
                if (cacheKeySuffixName == null)
                {
                    return "_Validator";
                }

                if (cacheKeySuffixName == this.previousCacheKeySuffixName && this.cachedPerRequestKey != null)
                {
                    return this.cachedPerRequestKey;
                }

                this.cachedPerRequestKey = cacheKeySuffixName + "_Validator";
                this.previousCacheKeySuffixName = cacheKeySuffixName;
                return this.cachedPerRequestKey;
            }
        }

        /// <summary>
        /// Appends the current suffix: with a stored suffix "abc", BuildKey("Products") returns
        /// "Products_abc".
        /// </summary>
        public string BuildKey(string key)
        {
            return key + "_" + this.GetCurrentKeyValidator();
        }

        private string GetCurrentKeyValidator()
        {
            var currentKeyValidator = this.EntityCacheManager.GetEntityCacheValue("CacheKeySuffix", this.PerRequestKey);

            if (!currentKeyValidator.IsBlank())
            {
                return currentKeyValidator;
            }

            // A blank cache value means the row is missing or was cleared by Reset, so the suffix
            // is resolved directly against the database.
            using (var connection = DbConnectionFactory.Create(this.ConnectionStringProvider.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // The first branch upserts in one statement, keeping an existing non-empty
                    // suffix and otherwise storing a new UUID. The SQL Server branch inserts the
                    // row if absent and tolerates a duplicate-key error when the row exists by
                    // then. It then fills an empty or null suffix with newid(). Both branches
                    // return the stored suffix as a single value.
                    command.CommandText = !DbConnectionFactory.IsSqlServer
                        ? @"INSERT INTO CacheKeySuffix (Name, Suffix) VALUES (@name, CAST(gen_random_uuid() AS varchar(50)))
                            ON CONFLICT (Name) DO UPDATE SET Suffix = CASE WHEN COALESCE(CacheKeySuffix.Suffix, '') = '' THEN EXCLUDED.Suffix ELSE CacheKeySuffix.Suffix END
                            RETURNING Suffix"
                        : @"
                 BEGIN TRANSACTION
                    DECLARE @suffix nvarchar(50)
                    IF NOT EXISTS(SELECT 1 FROM CacheKeySuffix WITH (NOLOCK) WHERE Name = @name)
                    BEGIN TRY
                        INSERT INTO CacheKeySuffix (Name) VALUES (@name)
                    END TRY
                    BEGIN CATCH
                        -- Catch duplicate key error, if the record still does not exist, re-throw
                        IF NOT EXISTS(SELECT 1 FROM CacheKeySuffix WITH (NOLOCK) WHERE Name = @name)
                            THROW
                    END CATCH
                    SELECT @suffix = Suffix FROM CacheKeySuffix WITH (NOLOCK) WHERE Name = @name
                    IF @suffix = '' OR @suffix IS NULL
                    BEGIN
                        SET @suffix = newid()
                        UPDATE CacheKeySuffix SET Suffix = @suffix WHERE Name = @name
                    END
                    SELECT @suffix
                 COMMIT TRANSACTION";
                    DbConnectionFactory.AddParameter(command, "name", this.CacheKeySuffixName);
                    currentKeyValidator = command.ExecuteScalar().ToString();
                    // Refreshes the entity cache so later calls find the suffix without another
                    // query.
                    this.EntityCacheManager.ForceRefreshEntityCache("CacheKeySuffix");
                    return currentKeyValidator;
                }
            }
        }

        /// <summary>
        /// Clears the suffix instead of deleting the row. The next GetCurrentKeyValidator then sees
        /// a blank value and stores a new random suffix, so keys built before the reset no longer
        /// match.
        /// </summary>
        public void Reset()
        {
            using (var connection = DbConnectionFactory.Create(this.ConnectionStringProvider.ConnectionString))
            {
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "UPDATE CacheKeySuffix SET Suffix = '' WHERE Name = @name";
                    DbConnectionFactory.AddParameter(command, "name", this.CacheKeySuffixName);
                    command.ExecuteNonQuery();
                    // Without this refresh the cache would keep returning the old suffix.
                    this.EntityCacheManager.ForceRefreshEntityCache("CacheKeySuffix");
                }
            }
        }
    }
}
