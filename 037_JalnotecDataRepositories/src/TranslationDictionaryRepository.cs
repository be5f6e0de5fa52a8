/*
 * Reads translation text by language, source and keyword, and inserts an empty placeholder row
 * when none exists. Lookups go either straight to the table without tracking or through the entity
 * cache, keyed by language, source and keyword. After an insert attempt the TranslationDictionary
 * entity cache is refreshed so cached lookups can see the new row.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    using Jalnotec.Core.Interfaces.EnumTypes;

    public class TranslationDictionaryRepository : Repository<TranslationDictionary>, ITranslationDictionaryRepository
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IEntityCacheManager EntityCacheManager;

        public TranslationDictionaryRepository(ICacheManager cacheManager, IEntityCacheManager entityCacheManager)
        {
            this.CacheManager = cacheManager;
            this.EntityCacheManager = entityCacheManager;
        }

        /// <summary>
        /// Returns the stored translation when one exists; otherwise inserts a row with an empty
        /// translation through raw SQL and returns string.Empty.
        /// </summary>
        public virtual string GetOrCreateByKeyword(Guid languageId, TranslationDictionarySource source, string keyword)
        {
            var translation = this.GetByKeyword(languageId, source, keyword);
            if (translation != null)
            {
                return translation;
            }

            // The entity from Create() only carries the values for the SQL parameters below; its
            // Id becomes the inserted row's Id.
            var translationDictionary = this.Create();

            // Stored as the enum member's name, the same string GetByKeyword compares against.
            translationDictionary.Source = source.ToString();
            translationDictionary.Keyword = keyword;
            translationDictionary.LanguageId = languageId;
            translationDictionary.Translation = string.Empty;

            try
            {
                var parameters = new Collection<IDbDataParameter>
                                     {
                                         new SqlParameter("id", translationDictionary.Id),
                                         new SqlParameter("source", translationDictionary.Source),
                                         new SqlParameter("keyword", translationDictionary.Keyword),
                                         new SqlParameter("languageId", translationDictionary.LanguageId),
                                         new SqlParameter("translation", translationDictionary.Translation)
                                     };
                const string sql = @"INSERT INTO TranslationDictionary (
                                Id,
                                Source,
                                Keyword,
                                LanguageId,
                                Translation)
                            VALUES (@id, @source, @keyword, @languageId, @translation)";

                this.DataProvider.SqlExecuteNonQuery(sql, parameters);
            }
            catch (SqlException exception)
            {
                // A duplicate-key error on this unique index means a matching row already exists,
                // for example one inserted after the lookup above. It is swallowed so the call
                // still returns an empty translation; any other SQL error is rethrown.
                if (
                    !exception.Message.StartsWithIgnoreCase(
                        "Cannot insert duplicate key row in object 'dbo.TranslationDictionary' with unique index 'IX_TranslationDictionary'."))
                {
                    throw;
                }
            }

            // Reached after a successful insert and after a swallowed duplicate alike.
            this.EntityCacheManager.RefreshEntityCache(nameof(TranslationDictionary));

            return translationDictionary.Translation;
        }

        public virtual string GetByKeyword(Guid languageId, TranslationDictionarySource source, string keyword)
        {
            var sourceString = source.ToString();
            var query =
                this.GetTableAsNoTracking()
                    .FirstOrDefault(o => o.LanguageId.Value == languageId && o.Source == sourceString && o.Keyword == keyword);

            // Null only when no row matches, which GetOrCreateByKeyword treats as missing; an
            // existing empty translation comes back as string.Empty.
            return query?.Translation;
        }

        public virtual string GetOrCreateCachedByKeyword(Guid languageId, TranslationDictionarySource source, string keyword)
        {
            return GetCachedByKeyword(languageId, source, keyword) ?? GetOrCreateByKeyword(languageId, source, keyword);
        }

        public virtual string GetCachedByKeyword(Guid languageId, TranslationDictionarySource source, string keyword)
        {
            // Parts are joined with no separator, e.g. language id, source Foo and keyword Bar
            // give "<id>FooBar".
            string languageKey = $"{languageId}{source}{keyword}";
            var entity = this.EntityCacheManager.GetEntityCacheValue<TranslationDictionary>(
                languageKey);

            // A cache miss yields string.Empty, not null.
            return entity ?? string.Empty;
        }
    }
}
