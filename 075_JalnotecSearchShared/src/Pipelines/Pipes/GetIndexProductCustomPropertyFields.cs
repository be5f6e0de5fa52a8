/*
 * Adds an index field for each custom property on the Product entity definition, in the same way
 * as the category pipe but through the product indexer pipeline. For every custom property it
 * fetches the search boost keyed by the field prefix, customProperties. and the property name,
 * maps the definition and boost to a field, and appends any returned field under a customProperty_
 * prefix. It changes the descriptor's field list in place and returns the same result. Its Order
 * of 300 sits between the category custom-property pipe and the product attribute pipe.
 */
namespace Jalnotec.Search.Shared.Pipelines.Pipes
{
    using System.Linq;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Search.Shared.Boosting;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;
    using Jalnotec.Search.Shared.Field.Pipelines.Parameters;
    using Jalnotec.Search.Shared.Field.Pipelines.Results;

    public sealed class GetIndexProductCustomPropertyFields : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        private readonly ISearchProductIndexerPipeline searchProductIndexerPipeline;
        private readonly IBoostHelper boostHelper;
        private readonly IEntityDefinitionProvider entityDefinitionProvider;
        
        public int Order
        {
            get { return 300; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetIndexProductCustomPropertyFields"/> class.
        /// </summary>
        public GetIndexProductCustomPropertyFields(ISearchProductIndexerPipeline searchProductIndexerPipeline,
            IBoostHelper boostHelper, IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.searchProductIndexerPipeline = searchProductIndexerPipeline;
            this.boostHelper = boostHelper;
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        /// <summary>
        /// The Execute.
        /// </summary>
        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            var searchTermExpressions = result.CreateIndexDescriptor.FieldModelList;
            var fieldPrefix = this.boostHelper.GetFieldPrefix();
            // The definition is looked up by the simple type name of
            // Jalnotec.Data.Entities.Product, so renaming that class changes which definition is
            // read.
            var entityDefinition = this.entityDefinitionProvider.GetByName(typeof(Jalnotec.Data.Entities.Product).Name);

            // Only properties flagged IsCustomProperty receive fields here.
            foreach (var propertyDefinition in entityDefinition.Properties.Where(o => o.IsCustomProperty))
            {
                // The key has the same shape as for categories but is looked up under the Product
                // entity; for a property Color it is the prefix followed by
                // customProperties.Color.
                var searchBoost = this.boostHelper.GetSearchBoost(typeof(Jalnotec.Data.Entities.Product).Name, fieldPrefix + "customProperties." + propertyDefinition.Name);
                var searchProductPropertyResult = this.MapSearchPropertyResult(propertyDefinition, searchBoost);
                var field = searchProductPropertyResult.Field;
                // A null field from the mapper means the property is left out of the index.
                if (field != null)
                {
                    // Product and category custom properties share the customProperty_ prefix, so
                    // a property named Color from either one becomes customProperty_Color.
                    field.Name = "customProperty_" + field.Name;
                    searchTermExpressions.Add(field);
                }
            }
            return result;
        }

        /// <summary>
        /// The MapSearchPropertyResult
        /// </summary>
        /// <param name="propertyDefinition">The propertyDefinition<see cref="PropertyDefinitionDto"/></param>
        /// <param name="searchBoost">The searchBoost<see cref="ISearchBoost"/></param>
        /// <returns>The <see cref="MapSearchProductPropertyResult"/></returns>
        private MapSearchProductPropertyResult MapSearchPropertyResult(PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
        {
            // Wraps the definition and boost for the product indexer pipeline's
            // MapSearchProductProperty step, which decides the field or returns none.
            var searchProductPropertyParameter = new MapSearchProductPropertyParameter(propertyDefinition, searchBoost);
            return this.searchProductIndexerPipeline.MapSearchProductProperty(searchProductPropertyParameter);
        }
    }
}
