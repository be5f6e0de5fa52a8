/*
 * Builds cache keys that change as a group by appending a per-name suffix kept in the
 * CacheKeySuffix table. Each derived class supplies CacheKeySuffixName. BuildKey reads the suffix
 * from the entity cache and falls back to SQL that creates the row and GUID when needed. Reset
 * blanks the suffix, so the next BuildKey makes a new GUID and no earlier key matches again.
 */
namespace Jalnotec.Core.Providers
{
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.SqlClient;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;

    public abstract class AbstractCacheKeyProvider
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        protected AbstractCacheKeyProvider(IUnitOfWorkFactory unitOfWorkFactory, IEntityCacheManager entityCacheManager)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.EntityCacheManager = entityCacheManager;
        }

        protected abstract string CacheKeySuffixName { get; }

        /// <summary>
        /// Entity cache lookup name; a suffix name of Product gives Product_Validator.
        /// </summary>
        protected string PerRequestKey => this.CacheKeySuffixName + "_Validator";

        /// <summary>
        /// Changes the original key to a unique key for current context
        /// </summary>
        public string BuildKey(string key)
        {
            // With key "Orders" and stored suffix S the result is "Orders_S", so every key built
            // for this name changes when S does.
            return key + "_" + this.GetCurrentKeyValidator();
        }

        private string GetCurrentKeyValidator()
        {
            string validator = this.EntityCacheManager.GetEntityCacheValue("CacheKeySuffix", this.PerRequestKey);

            if (!validator.IsBlank())
            {
                return validator;
            }

            // Inserts the row if it is missing and rethrows an insert error only if the row still
            // doesn't exist, so a row created first by a concurrent caller is reused; a stored
            // suffix is returned, and an empty or NULL one is replaced by newid() and saved.
            const string sqlString = @"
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

            SqlParameter name = new SqlParameter("name", this.CacheKeySuffixName);
            Collection<IDbDataParameter> parameters = new Collection<IDbDataParameter>
            {
                name
            };

            validator = this.UnitOfWorkFactory.GetUnitOfWork().DataProvider.SqlExecuteScalar<string>(
                sqlString,
                parameters,
                90);

            // Refreshed so that later calls can find the suffix just read or created in the entity
            // cache instead of running the SQL again.
            this.EntityCacheManager.RefreshEntityCache("CacheKeySuffix");

            return validator;
        }

        public void Reset()
        {
            // Blanking rather than deleting keeps the row, and the SQL above treats '' like NULL
            // and writes a new GUID.
            const string sqlString = "UPDATE CacheKeySuffix SET Suffix = '' WHERE Name = @name";

            SqlParameter name = new SqlParameter("name", this.CacheKeySuffixName);
            Collection<IDbDataParameter> parameters = new Collection<IDbDataParameter>
            {
                name
            };

            this.UnitOfWorkFactory.GetUnitOfWork().DataProvider.SqlExecuteNonQuery(sqlString, parameters, 90, true);
            this.EntityCacheManager.RefreshEntityCache("CacheKeySuffix");
        }
    }
}
