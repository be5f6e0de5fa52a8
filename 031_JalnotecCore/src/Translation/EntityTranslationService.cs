/*
 * Replaces translatable property values with per-language text from TranslationProperty rows,
 * which are keyed by language, parent table, parent id and property name. Translate and
 * TranslateProperty read the cache first and query only the misses, while TranslateProperties
 * always queries and overwrites the cache entries. A missing or blank translation is cached as the
 * EmptyCacheItem marker, so it isn't queried again and the caller keeps the untranslated value.
 * Overloads without a language argument use SiteContext.Current.LanguageDto.
 */
namespace Jalnotec.Core.Translation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Extensions;

    public class EntityTranslationService : Jalnotec.Core.Localization.IEntityTranslationService, IDependency
    {
        /// <summary>
        /// Cached marker for a lookup that found no usable translation, unlike a key that isn't
        /// cached at all; a stored translation whose text equals this string is also treated as
        /// missing.
        /// </summary>
        public const string EmptyCacheItem = "{Cache_Item_Empty}";

        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;

        protected readonly IRepository<TranslationProperty> TranslationPropertyRepository;

        protected readonly ICacheManager CacheManager;

        protected readonly IDebugModeProvider DebugModeProvider;

        public EntityTranslationService(
            IEntityDefinitionProvider entityDefinitionProvider,
            IUnitOfWorkFactory unitOfWorkFactory,
            ICacheManager cacheManager,
            IDebugModeProvider debugModeProvider)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
            // Taken once, from the unit of work current at construction, and used by every later
            // query of this instance.
            this.TranslationPropertyRepository = unitOfWorkFactory.GetUnitOfWork().GetRepository<TranslationProperty>();
            this.CacheManager = cacheManager;
            this.DebugModeProvider = debugModeProvider;
        }

        public void Translate<T>(object model, Guid id) where T : EntityBase
        {
            this.Translate(model, id, typeof(T));
        }

        public void Translate(object model, Guid id, Type entityType)
        {
            this.Translate(model, id, entityType, SiteContext.Current.LanguageDto);
        }

        /// <summary>
        /// Mutates model in place: each translatable property with a translation is written to the
        /// model property of the same name, matched without case; every other model property keeps
        /// its value.
        /// </summary>
        public void Translate(object model, Guid id, Type entityType, ILanguage language)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            var entityName = this.GetEntityName(entityType);

            var entityDefinition = this.EntityDefinitionProvider.GetByName(entityName);

            // Holds the cached value or marker for each translatable name, or null while the value
            // is still unknown; keys compare without case, so two definition names that differ
            // only in case make Add throw.
            var propertyNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var propertyNamesWeHaventGotten = new List<string>();
            foreach (var propertyName in entityDefinition.Properties.Where(o => o.IsTranslatable).Select(o => o.Name))
            {
                var cacheKey = this.GetCacheKey(entityDefinition.Name, id, propertyName, language);

                if (this.CacheManager.Contains(cacheKey))
                {
                    // Might be our EmptyCacheItem, need to handle that.
                    propertyNames.Add(propertyName, this.CacheManager.Get<string>(cacheKey));
                }
                else
                {
                    propertyNames.Add(propertyName, null);
                    propertyNamesWeHaventGotten.Add(propertyName);
                }
            }

            // Were there any cache misses, these are values we need to request from the database.
            if (propertyNamesWeHaventGotten.Any())
            {
                // One query fetches every missed name for this language, table and id; names with
                // no row keep null.
                var translationValues = this.TranslationPropertyRepository.GetTableAsNoTracking()
                    .Where(o => o.LanguageId == language.Id && o.ParentTable == entityDefinition.Name && o.ParentId == id)
                    .WhereContains(o => o.Name, propertyNamesWeHaventGotten).ToList();

                foreach (var translationProperty in translationValues)
                {
                    // Update the Dictionary, empty values are translations, they might be empty though, that's fine.
                    propertyNames[translationProperty.Name] = translationProperty.TranslatedValue.IsBlank() ? null : translationProperty.TranslatedValue;
                }

                // Since we had cache misses update the cache now.
                var timeToCacheTranslation = this.GetTimeToCacheTranslation();
                // Every miss is cached, including names with no row: if Description has none, the
                // marker is kept for ten minutes and the next call for this entity doesn't query
                // it again.
                foreach (var propertyName in propertyNamesWeHaventGotten)
                {
                    var cacheKey = this.GetCacheKey(entityDefinition.Name, id, propertyName, language);

                    // Null is a valid value for a translation so we need to handle that here to make sure we don't miss it when we go looking for it, we just go ask for it and it comes back null every time.
                    this.CacheManager.Add(cacheKey, propertyNames[propertyName] ?? EmptyCacheItem, timeToCacheTranslation);
                }
            }

            foreach (var propertyName in propertyNames.Keys)
            {
                var translatedValue = propertyNames[propertyName];

                // Null or the marker leaves the model's existing value in place.
                if (translatedValue == null || translatedValue == EmptyCacheItem)
                {
                    continue;
                }

                // Cached per model type name and property name, so the reflection scan isn't
                // repeated on every call.
                var propertyInfoCacheKey = $"PropertyInfo-{model.GetType()}-{propertyName}";
                var propertyInfo = this.CacheManager.Get(propertyInfoCacheKey, () =>
                {
                    var result = model.GetType().GetProperties().FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));
                    if (result == null)
                    {
                        // A model that lacks the property gets the sentinel from
                        // GetPropertyInfoThatWeConsiderNull instead of null, so the miss is cached
                        // too and then skipped below.
                        result = this.GetPropertyInfoThatWeConsiderNull();
                    }

                    return result;
                });

                // We're cache the PropertyInfo even if we don't have a value, this has to make things a little faster.
                if (propertyInfo != this.GetPropertyInfoThatWeConsiderNull())
                {
                    // The property receives a string, so it must be writable and accept one, or
                    // SetValue throws.
                    propertyInfo.SetValue(model, translatedValue);
                }
            }
        }

        /// <summary>
        /// Lifetime of every translation cache entry; debug mode is read on each call, so switching
        /// it affects the next write.
        /// </summary>
        private TimeSpan GetTimeToCacheTranslation()
        {
            // Only 10 minutes if we aren't in debug mode
            var result = TimeSpan.FromMinutes(10);
            if (this.DebugModeProvider.IsDebugEnabled)
            {
                // Only 1 second if we are in debug mode, this make development much easier.
                result = TimeSpan.FromSeconds(1);
            }

            return result;
        }

        /// <summary>
        /// Sentinel meaning the model has no such property: EntityBase's Id property, itself cached
        /// under a fixed key.
        /// </summary>
        private PropertyInfo GetPropertyInfoThatWeConsiderNull()
        {
            return this.CacheManager.Get("EntityTranslationService-NullPropertyInfo", () => typeof(EntityBase).GetProperties().FirstOrDefault(o => o.Name == "Id"));
        }

        public string TranslateProperty<T>(T entity, Expression<Func<T, string>> propertySelector) where T : EntityBase
        {
            return this.TranslateProperty(entity, propertySelector, SiteContext.Current.LanguageDto);
        }

        /// <summary>
        /// Returns the translation, or the entity's own value as a string when the property isn't
        /// translatable or has no non-blank translation; a null property value gives null.
        /// </summary>
        public string TranslateProperty<T>(T entity, Expression<Func<T, string>> propertySelector, ILanguage language) where T : EntityBase
        {
            var entityName = this.GetEntityName(typeof(T));

            // The selector must be a direct property access such as e => e.Name; with e =>
            // e.Name.Trim() the body is a method call, so propertyInfo is null and an
            // ArgumentException follows.
            var memberExpression = propertySelector.Body as MemberExpression;

            var propertyInfo = memberExpression?.Member as PropertyInfo;
            if (propertyInfo == null)
            {
                throw new ArgumentException("The specified propertySelector does not seem to evaluate to a property on the entityType " + entityName);
            }

            var propertyName = propertyInfo.Name;

            var entityDefinition = this.EntityDefinitionProvider.GetByName(entityName);
            var propertyDefinition = entityDefinition.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));
            if (propertyDefinition == null)
            {
                throw new ArgumentException("There was no propertyDefinition found for the name " + propertyName);
            }

            if (!propertyDefinition.IsTranslatable)
            {
                return propertyInfo.GetValue(entity)?.ToString();
            }

            var timeToCacheTranslation = this.GetTimeToCacheTranslation();
            var cacheKey = this.GetCacheKey(entityDefinition.Name, entity.Id, propertyName, language);
            // On a miss one row is read for this language, table, id and property name, and the
            // marker is cached when the row is absent or blank.
            var translatedValue = this.CacheManager.Get(cacheKey, () =>
            {
                var valueResult = this.TranslationPropertyRepository.GetTableAsNoTracking()
                            .FirstOrDefault(o => o.LanguageId == language.Id && o.ParentTable == entityDefinition.Name && o.ParentId == entity.Id && o.Name == propertyName);
                if (valueResult == null || valueResult.TranslatedValue.IsBlank())
                {
                    return EmptyCacheItem;
                }
                
                return valueResult.TranslatedValue;
            }, timeToCacheTranslation);

            if (translatedValue != EmptyCacheItem)
            {
                return translatedValue;
            }

            return propertyInfo.GetValue(entity)?.ToString();            
        }

        public IDictionary<T, IDictionary<string, string>> TranslateProperties<T>(ICollection<T> entities, ICollection<string> propertyNames) where T : EntityBase
        {
            return this.TranslateProperties(entities, propertyNames, SiteContext.Current.LanguageDto);
        }

        /// <summary>
        /// One query for every entity and property; each value is cached as TranslateProperty caches
        /// it, and a missing or blank translation gives the entity's own value.
        /// </summary>
        public IDictionary<T, IDictionary<string, string>> TranslateProperties<T>(ICollection<T> entities, ICollection<string> propertyNames, ILanguage language) where T : EntityBase
        {
            // The filter combines all entity ids and all requested names in one query, and
            // IsTranslatable isn't checked, so any requested name is looked up.
            var entityName = this.EntityDefinitionProvider.GetByName(this.GetEntityName(typeof(T))).Name;
            var translations = this.TranslationPropertyRepository.GetTableAsNoTracking()
                .Where(o => o.LanguageId == language.Id && o.ParentTable == entityName)
                .WhereContains(o => o.ParentId, entities.Select(o => o.Id).ToList())
                .WhereContains(o => o.Name, propertyNames).ToList();

            var timeToCacheTranslation = this.GetTimeToCacheTranslation();
            var result = new Dictionary<T, IDictionary<string, string>>();
            foreach (var entity in entities)
            {
                var values = new Dictionary<string, string>();
                foreach (var propertyName in propertyNames)
                {
                    // Rows are matched by parent id and by name without case, and the whole list
                    // is scanned for each entity and name pair.
                    var translatedValue = translations.FirstOrDefault(o => o.ParentId == entity.Id && o.Name.EqualsIgnoreCase(propertyName))?.TranslatedValue;
                    var isMissing = translatedValue.IsBlank();
                    // Each pair overwrites its cache entry: 2 entities and 3 names give 6 writes
                    // and 2 result entries of 3 values each.
                    this.CacheManager.Add(this.GetCacheKey(entityName, entity.Id, propertyName, language), isMissing ? EmptyCacheItem : translatedValue, timeToCacheTranslation);
                    // The fallback looks the property up by exact-case name, so a name the entity
                    // type lacks gives null.
                    values[propertyName] = isMissing ? entity.GetType().GetProperty(propertyName)?.GetValue(entity)?.ToString() : translatedValue;
                }

                result[entity] = values;
            }

            return result;
        }

        private string GetEntityName(Type entityType)
        {
            // Only the Type overload of Translate can pass a type not derived from EntityBase,
            // because the generic methods are constrained to EntityBase.
            if (!typeof(EntityBase).IsAssignableFrom(entityType))
            {
                throw new ArgumentException("This may only be used to translate for an entityType that is an EntityBase");
            }

            return this.CleanupEntityFrameworkName(entityType.Name);
        }

        /// <summary>
        /// Keeps the text before the last underscore unless that underscore is the first character:
        /// "Order_X1" gives "Order", "Order_Line_X1" gives "Order_Line", "_Order" stays unchanged,
        /// and an entity actually named "Order_Line" becomes "Order".
        /// </summary>
        private string CleanupEntityFrameworkName(string entityTypeName)
        {
            var indexOf = entityTypeName.LastIndexOf("_", StringComparison.InvariantCulture);
            if (indexOf > 0)
            {
                entityTypeName = entityTypeName.Substring(0, indexOf);
            }

            return entityTypeName;
        }

        /// <summary>
        /// All three translate paths share this key, so an entry written by one is read by the
        /// others; language code en-US, table Product and property Description give
        /// "TranslationProperty-en-US-Product-{id}-Description".
        /// </summary>
        protected string GetCacheKey(string parentTable, Guid parentId, string name, ILanguage language)
        {
            return $"TranslationProperty-{language.LanguageCode}-{parentTable}-{parentId}-{name}";
        }
    }
}
