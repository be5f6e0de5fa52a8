/*
 * Seeds SearchBoost rows so that each custom property of the Category, Content and Product
 * entities can be boosted in search. AddCustomPropertySearchBoosts walks the custom properties in
 * each entity definition and hands each one to AddSearchBoost. AddSearchBoost inserts a row only
 * when none exists for that entity type and query, and it derives a readable display name through
 * CleanupQueryDisplayName. All inserts go through the caller's unit of work, which is saved once
 * at the end.
 */
using System;
using System.Globalization;
using System.Linq;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SearchIndexer;
using Jalnotec.Data.Entities;

namespace Jalnotec.Search.Hawksearch
{
    /// <summary>
    /// The attribute ties this loader to the SearchGeneral setting SearchIndexerName with the value
    /// Hawksearch.
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Hawksearch")]
    public sealed class HawksearchDefaultDataLoader : IThirdPartySearchDefaultDataLoader
    {
        /// <summary>
        /// These prefixes are stripped from display names by CleanupQueryDisplayName, and
        /// FieldPrefix is also put in front of field queries.
        /// </summary>
        private const string FieldPrefix = "Field_";
        private const string QueryPrefix = "Query_";
        private const string CustomPropertiesPrefix = "CustomProperties.";
        private readonly IEntityDefinitionProvider entityDefinitionProvider;

        public HawksearchDefaultDataLoader(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        public void LoadDefaultData(IUnitOfWork unitOfWork)
        {
        }

        public void AddCustomPropertySearchBoosts(IUnitOfWork unitOfWork)
        {
            // Each definition is looked up by the same class name whose Type is later stored as
            // the boost's EntityType.
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Category), this.entityDefinitionProvider.GetByName(nameof(Category)));
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Content), this.entityDefinitionProvider.GetByName(nameof(Content)));
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Product), this.entityDefinitionProvider.GetByName(nameof(Product)));

            // Save runs once, after all three entity types, so the inserts are committed together.
            unitOfWork.Save();
        }

        private void AddCustomPropertySearchBoosts(IUnitOfWork unitOfWork, Type entityType, EntityDefinitionDto entityDefinition)
        {
            var properties = entityDefinition.Properties.Where(o => o.IsCustomProperty).ToList();

            foreach (var property in properties)
            {
                // The query names the camel-cased field under customProperties, while the display
                // name keeps the property name behind CustomPropertiesPrefix so that it is
                // labelled as a custom property. Each boost starts at 1.0 and is neither required
                // nor queryable.
                this.AddSearchBoost(unitOfWork, entityType, $"Field_customProperties.{property.Name.ToCamelCase()}", $"{CustomPropertiesPrefix}{property.Name}", 1.0M, false, false, string.Empty);
            }
        }

        /// <summary>
        /// Puts FieldPrefix in front of the query; a blank queryDisplayName falls back to the query
        /// without the prefix.
        /// </summary>
        private void AddFieldSearchBoost( IUnitOfWork unitOfWork, Type entityType, string query, decimal value, bool queryRequired, bool isQueryable, string description, string queryDisplayName = "")
            => AddSearchBoost(unitOfWork, entityType, $"{FieldPrefix}{query}", queryDisplayName.IsBlank() ? query : queryDisplayName, value, queryRequired, isQueryable, description);

        /// <summary>
        /// Uses the query exactly as given, with no prefix, and always marks it as not required and
        /// not queryable.
        /// </summary>
        private void AddQuerySearchBoost(IUnitOfWork unitOfWork, Type entityType, string query, decimal value, string queryDisplayname = "", string description = "")
            => this.AddSearchBoost(unitOfWork, entityType, query, queryDisplayname.IsBlank() ? query : queryDisplayname, value, false, false, description);

        private void AddSearchBoost(IUnitOfWork unitOfWork, Type entityType, string query, string queryDisplayName, decimal value, bool queryRequired, bool isQueryable, string description)
        {
            var repository = unitOfWork.GetRepository<SearchBoost>();

            // An existing row with the same entity type name and query is left untouched, so
            // reruns add only new properties and keep any tuned Value. A new row starts with
            // DefaultValue equal to Value, and a required query is always made queryable.
            if (!repository.GetTable().Any(x => x.EntityType == entityType.Name && x.Query == query))
            {
                // Remove the Prefix from the Query name.
                repository.Insert(new SearchBoost
                {
                    EntityType = entityType.Name,
                    Query = query,
                    QueryDisplayName = this.CleanupQueryDisplayName(queryDisplayName),
                    Description = description,
                    Value = value,
                    DefaultValue = value,
                    IsQueryingRequired = queryRequired,
                    IsQueryable = queryRequired || isQueryable
                });
            }
        }

        /// <summary>
        /// Strips Field_, then Query_, then CustomProperties. in that order, splits the camel case
        /// and title-cases the result. For example, "CustomProperties.shipWeight" loses its prefix
        /// and becomes "Custom Property: " followed by the split name, with each word then
        /// capitalised.
        /// </summary>
        private string CleanupQueryDisplayName(string query)
        {
            if (query.StartsWithIgnoreCase(FieldPrefix))
            {
                query = query.Substring(FieldPrefix.Length);
            }

            if (query.StartsWithIgnoreCase(QueryPrefix))
            {
                query = query.Substring(QueryPrefix.Length);
            }

            if (query.StartsWithIgnoreCase(CustomPropertiesPrefix))
            {
                query = query.Substring(CustomPropertiesPrefix.Length);
                query = $"Custom Property: {query.SplitCamelCase()}";
            }
            else
            {
                query = query.SplitCamelCase();
            }

            return this.CapitalizeWords(query);
        }

        /// <summary>
        /// Uses a fixed en-US culture with user overrides off, so the output does not depend on the
        /// server's culture. ToTitleCase leaves words that are entirely upper case unchanged.
        /// </summary>
        private string CapitalizeWords(string input)
        {
            TextInfo myTI = new CultureInfo("en-US", false).TextInfo;
            return myTI.ToTitleCase(input);
        }
    }
}
