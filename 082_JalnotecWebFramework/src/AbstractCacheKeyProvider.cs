/*
 * Builds cache keys that end with a version suffix stored in the CacheKeySuffix table, so changing
 * the stored suffix makes every key built earlier stop matching. BuildKey appends the current
 * suffix, which is read at most once per request through the per-request cache and created in the
 * database on first use. Reset blanks the stored suffix and drops the per-request copy, so the
 * next BuildKey makes the SQL batch generate a fresh GUID. Subclasses choose the table row through
 * CacheKeySuffixName.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;

using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using JalnoTec.Model.Managers;

using Jalnotec.WebFramework.Content;

namespace Jalnotec.WebFramework
{
    public abstract class AbstractCacheKeyProvider
    {
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        protected AbstractCacheKeyProvider(
            IUnitOfWorkFactory unitOfWorkFactory,
            IPerRequestCacheManager perRequestCacheManager)
        {
            PerRequestCacheManager = perRequestCacheManager;
            UnitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// Selects the CacheKeySuffix row by its Name column, so each subclass with a distinct name
        /// has its own independent suffix.
        /// </summary>
        protected abstract string CacheKeySuffixName { get; }

        /// <summary>
        /// A suffix name of "Menu" gives the per-request entry "Menu_Validator".
        /// </summary>
        protected string PerRequestKey => $"{CacheKeySuffixName}_Validator";

        /// <summary>
        /// Key "nav" with current suffix S becomes "nav_S"; after Reset the suffix changes, so the
        /// same input yields a different key.
        /// </summary>
        public string BuildKey(string key) => $"{key}_{GetCurrentKeyValidator()}";

        private string GetCurrentKeyValidator()
        {
            return PerRequestCacheManager.Get(PerRequestKey, () =>
            {
                // One transaction inserts the row if it is missing, assigns newid() when the
                // suffix is empty or NULL, and returns the suffix. A row blanked by Reset
                // therefore gets a new GUID on the next read.
                var currentValueQuery = @"BEGIN TRANSACTION
                                DECLARE @suffix nvarchar(50)
                                IF (SELECT COUNT(*) FROM CacheKeySuffix WHERE Name = @name) = 0
                                BEGIN
                                    INSERT INTO CacheKeySuffix (Name) VALUES (@name)
                                END
                                SELECT @suffix = Suffix FROM CacheKeySuffix WHERE Name = @name
                                IF @suffix = '' OR @suffix IS NULL
                                BEGIN
                                    SET @suffix = newid()
                                    UPDATE CacheKeySuffix SET Suffix = @suffix WHERE Name = @name
                                END
                                SELECT @suffix
                                COMMIT TRANSACTION";

                var parameters = new Collection<IDbDataParameter> { new SqlParameter("name", CacheKeySuffixName) };

                // The scalar result is converted with ToString and cached for the rest of the
                // request by the surrounding Get call.
                return
                    UnitOfWorkFactory.GetUnitOfWork()
                        .GetRepository<ContentItem>()
                        .DataProvider.SqlExecuteScalar(currentValueQuery, parameters, 90).ToString();
            });
        }

        /// <summary>
        /// Blanking the suffix makes the next GUID get generated lazily instead of here.
        /// </summary>
        public void Reset()
        {
            var parameters = new Collection<IDbDataParameter> { new SqlParameter("name", CacheKeySuffixName) };

            UnitOfWorkFactory.GetUnitOfWork()
                .GetRepository<ContentItem>()
                .DataProvider.SqlExecuteNonQuery(@"UPDATE CacheKeySuffix SET Suffix = '' WHERE Name = @name", parameters, 90);

            // Without this removal, later BuildKey calls in the same request would keep returning
            // the old cached suffix.
            PerRequestCacheManager.Remove(PerRequestKey);
        }
    }
}
