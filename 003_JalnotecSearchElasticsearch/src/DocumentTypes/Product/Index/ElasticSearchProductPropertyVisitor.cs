/*
 * Builds the Elasticsearch field mapping for each product document property, with two dynamic
 * cases. For CustomProperties it returns an object mapping with one sub-field per custom property
 * in the "Product" entity definition. For Attributes it returns one sub-field per "Product" search
 * boost whose query starts with the attributes prefix. Any other property is matched
 * case-insensitively to its entity definition, if there is one. In all three cases the property,
 * attribute, definition and search boost go through MapElasticSearchProductPropertyResult to the
 * indexer pipeline, and the pipeline's result supplies the mapping.
 */
using Jalnotec.Search.Shared.Boosting;
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Nest;

    /// <summary>
    /// Overrides only the (PropertyInfo, attribute) overload of NEST's NoopPropertyVisitor. When
    /// the pipeline returns no property, a dynamic sub-field is left out, and any other property
    /// falls back to the base visitor.
    /// </summary>
    public class ElasticSearchProductPropertyVisitor : NoopPropertyVisitor, IElasticSearchProductPropertyVisitor
    {
        /// <summary>
        /// Decides the actual mapping of each property; this class only chooses what to hand it.
        /// </summary>
        private readonly IProductIndexerPipeline productIndexerPipeline;
        private readonly IEntityDefinitionProvider entityDefinitionProvider;
        /// <summary>
        /// Supplies the field prefix used in boost queries and looks up the boosts themselves.
        /// </summary>
        private readonly IBoostHelper boostHelper;

        public ElasticSearchProductPropertyVisitor(IProductIndexerPipeline productIndexerPipeline, IEntityDefinitionProvider entityDefinitionProvider, IBoostHelper boostHelper)
        {
            this.productIndexerPipeline = productIndexerPipeline;
            this.entityDefinitionProvider = entityDefinitionProvider;
            this.boostHelper = boostHelper;
        }

        public override IProperty Visit(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute)
        {
            // Every boost lookup below puts this prefix in front of the field path.
            var queryPrefix = this.boostHelper.GetFieldPrefix();
            // Fetched before branching, so it is looked up on every call, though the Attributes
            // branch never reads it.
            var entityDefinition = this.entityDefinitionProvider.GetByName("Product", null);
            if (propertyInfo.Name == "CustomProperties")
            {
                var propertyMappings = new Properties();

                foreach (var propertyDefinition in entityDefinition.Properties.Where(o =>
                    o.IsCustomProperty))
                {
                    // Boost key for a custom property: the prefix followed by "customProperties."
                    // and the definition name, e.g. "customProperties.Weight" for a definition
                    // named Weight.
                    var propertySearchBoost = this.boostHelper.GetSearchBoost("Product", queryPrefix + "customProperties." + propertyDefinition.Name);
                    var propertyResult = this.MapElasticSearchProductPropertyResult(propertyInfo, attribute, propertyDefinition, propertySearchBoost);
                    // A null property means the pipeline produced nothing for this custom
                    // property, so it gets no sub-field.
                    if (propertyResult.Property != null)
                    {
                        propertyMappings.Add(propertyDefinition.Name.ToCamelCase(), propertyResult.Property);
                    }
                }

                return new ObjectProperty { Properties = propertyMappings };
            }

            if (propertyInfo.Name == "Attributes")
            {
                // Attributes have no entity definitions, so the set of sub-fields comes entirely
                // from the configured boosts under this prefix.
                var attributeQueryPrefix = queryPrefix + "attributes.";
                var propertyMappings = new Properties();

                foreach (var searchboost in this.boostHelper.GetSearchBoosts("Product").Where(a => a.Query.StartsWith(attributeQueryPrefix)))
                {
                    // A definition built on the spot. Its name is the query text after the prefix,
                    // so a boost query of prefix + "attributes.Color" yields the Name "Color". It
                    // is flagged as custom like the definitions in the first branch.
                    var propertyDefinition = new PropertyDefinitionDto(nameof(AttributeType))
                    {
                        Name = searchboost.Query.Substring(attributeQueryPrefix.Length),
                        IsCustomProperty = true
                    };
                    // The boost passed here is the one that produced the name, not a fresh lookup.
                    var propertyResult =
                        this.MapElasticSearchProductPropertyResult(propertyInfo, attribute, propertyDefinition, searchboost);
                    if (propertyResult.Property != null)
                    {
                        propertyMappings.Add(propertyDefinition.Name.ToCamelCase(), propertyResult.Property);
                    }
                }

                return new ObjectProperty { Properties = propertyMappings };
            }

            {
                // Case-insensitive match. The result is null when the entity definition has no
                // property of that name, and the null is still passed to the pipeline.
                var fieldDefinition =
                    entityDefinition.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyInfo.Name));
                // Unlike the dynamic branches, this boost key uses the CLR property name exactly
                // as written, e.g. prefix + "ErpNumber".
                var propertySearchBoost = this.boostHelper.GetSearchBoost("Product", queryPrefix + propertyInfo.Name);
                var propertyResult = this.MapElasticSearchProductPropertyResult(propertyInfo, attribute,
                    fieldDefinition, propertySearchBoost);
                return propertyResult.Property ?? base.Visit(propertyInfo, attribute);
            }
        }

        /// <summary>
        /// Single entry point to the pipeline for all three branches of Visit. It bundles the four
        /// inputs into one parameter object and returns the pipeline's result unchanged.
        /// </summary>
        private Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results.MapElasticSearchProductPropertyResult MapElasticSearchProductPropertyResult(
            PropertyInfo propertyInfo,
            ElasticsearchPropertyAttributeBase attribute,
            PropertyDefinitionDto propertyDefinition,
            ISearchBoost searchBoost)
        {
            var parameter = new MapElasticSearchProductPropertyParameter(propertyInfo, attribute, propertyDefinition, searchBoost);
            return this.productIndexerPipeline.MapElasticSearchProductProperty(parameter);
        }
    }
}
