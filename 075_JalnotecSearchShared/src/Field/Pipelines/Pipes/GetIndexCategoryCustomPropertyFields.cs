/*
 * Adds a field for each custom property of the Category entity definition to the index field list
 * that the settings pipeline builds. For each such property it looks up the configured search
 * boost, has the category indexer pipeline map the property and boost to a field, and appends any
 * returned field under a customProperty_ prefix. It changes the shared CreateIndexDescriptor list
 * in place and returns the same result object.
 */
namespace Jalnotec.Search.Shared.Field.Pipelines.Pipes
{
    using System.Linq;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Search.Shared.Boosting;
    using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results;
    using Jalnotec.Search.Shared.Field.Pipelines.Parameters;
    using Jalnotec.Search.Shared.Field.Pipelines.Results;

    public sealed class GetIndexCategoryCustomPropertyFields : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        private readonly ISearchCategoryIndexerPipeline searchCategoryIndexerPipeline;
        private readonly IBoostHelper boostHelper;
        private readonly IEntityDefinitionProvider entityDefinitionProvider;

        /// <summary>
        /// Order 200 sits between GetIndexFields at 100 and the product pipes at 300 and 400.
        /// </summary>
        public int Order
        {
            get { return 200; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetIndexCategoryCustomPropertyFields"/> class.
        /// </summary>
        public GetIndexCategoryCustomPropertyFields(
            ISearchCategoryIndexerPipeline searchCategoryIndexerPipeline, 
            IBoostHelper boostHelper,
            IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.searchCategoryIndexerPipeline = searchCategoryIndexerPipeline;
            this.boostHelper = boostHelper;
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            // This is the same list that GetIndexFields filled, so category fields are appended
            // after the model fields.
            var indexFields = result.CreateIndexDescriptor.FieldModelList;

            var fieldPrefix = this.boostHelper.GetFieldPrefix();
            var entityDefinition = this.entityDefinitionProvider.GetByName("Category");

            foreach (var propertyDefinition in entityDefinition.Properties.Where(o => o.IsCustomProperty))
            {
                // The boost key is the field prefix followed by customProperties. and the property
                // name; for a property Color the key is the prefix followed by
                // customProperties.Color.
                var searchBoost = this.boostHelper.GetSearchBoost("Category", fieldPrefix + "customProperties." + propertyDefinition.Name);
                var searchCategoryPropertyResult = this.MapSearchCategoryPropertyResult(propertyDefinition, searchBoost);
                var field = searchCategoryPropertyResult.Field;
                // The mapper may return no field, in which case the property is skipped.
                if (field != null)
                {
                    // The rename happens after mapping, so a mapped name Color is indexed as
                    // customProperty_Color.
                    field.Name = "customProperty_" + field.Name;
                    indexFields.Add(field);
                }
            }
            return result;
        }

        /// <summary>
        /// Wraps the definition and boost in a parameter for the category indexer pipeline's
        /// MapSearchCategoryProperty step.
        /// </summary>
        private MapSearchCategoryPropertyResult MapSearchCategoryPropertyResult(PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
        {
            var searchCategoryPropertyParameter = new MapSearchCategoryPropertyParameter(propertyDefinition, searchBoost);
            return this.searchCategoryIndexerPipeline.MapSearchCategoryProperty(searchCategoryPropertyParameter);
        }
    }
}
