/*
 * Supplies Elasticsearch field mappings for product document properties while the index mapping is
 * built. Visit is called once per property and hands each mapping decision to the product indexer
 * pipeline through MapElasticSearchProductPropertyResult. "CustomProperties" and "Attributes"
 * become object mappings with one sub-field per entry: the first is driven by the Product entity
 * definition's custom properties, the second by the configured search boosts. Any other property
 * gets a single mapping, or the base visitor's result when the pipeline offers none.
 */
using System;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results;
using Nest;
using static System.FormattableString;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index
{
    public class ElasticSearchProductPropertyVisitor : NoopPropertyVisitor, IElasticSearchProductPropertyVisitor
    {
        private readonly IProductIndexerPipeline productIndexerPipeline;
        private readonly IEntityDefinitionProvider entityDefinitionProvider;
        private readonly IBoostHelper boostHelper;

        public ElasticSearchProductPropertyVisitor(
            IProductIndexerPipeline productIndexerPipeline,
            IEntityDefinitionProvider entityDefinitionProvider,
            IBoostHelper boostHelper)
        {
            this.boostHelper = boostHelper;
            this.productIndexerPipeline = productIndexerPipeline;
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        public override IProperty Visit(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute)
        {
            // The prefix is read once per call and shared by every boost key built below.
            var fieldPrefix = this.boostHelper.GetFieldPrefix();
            var productDefinition = this.entityDefinitionProvider.GetByName("Product");

            if (propertyInfo.Name == "CustomProperties")
            {
                var properties = new Properties();

                // ReSharper disable once LoopCanBeConverted
                foreach (var propertyDefinition in productDefinition.Properties.Where(o => o.IsCustomProperty))
                {
                    // With a prefix of "p." and a definition named Color, the boost is looked up
                    // under "p.customProperties.Color". The name keeps its own casing here, unlike
                    // the sub-field key.
                    var searchBoost = this.boostHelper.GetSearchBoost("Product", fieldPrefix + "customProperties." + propertyDefinition.Name);

                    var mappingResult = this.MapElasticSearchProductPropertyResult(propertyInfo, attribute, propertyDefinition, searchBoost);

                    if (mappingResult.Property != null)
                    {
                        properties.Add(propertyDefinition.Name.ToCamelCase(), mappingResult.Property);
                    }
                }

                return new ObjectProperty { Properties = properties };
            }

            if (propertyInfo.Name == "Attributes")
            {
                var attributeQueryPrefix = fieldPrefix + "attributes.";

                var properties = new Properties();

                // Attribute sub-fields come from the boost configuration, not the entity
                // definition. With a prefix of "p.", a boost whose Query is "p.attributes.Size"
                // yields one sub-field built from "Size". An attribute with no such boost gets no
                // mapping here.
                foreach (var searchBoost in this.boostHelper.GetSearchBoosts("Product")
                    .Where(a => a.Query.StartsWith(attributeQueryPrefix)))
                {
                    // A definition is built for each boost, named after the text that follows the
                    // prefix and marked as a custom property before it is handed to the pipeline.
                    var propertyDefinition = new PropertyDefinitionDto(nameof(AttributeType))
                    {
                        Name = searchBoost.Query.Substring(attributeQueryPrefix.Length),
                        IsCustomProperty = true,
                    };

                    var mappingResult = this.MapElasticSearchProductPropertyResult(propertyInfo, attribute, propertyDefinition, searchBoost);

                    // Unlike custom properties, mappings of type "float" are dropped here as well
                    // as null ones.
                    if (mappingResult.Property != null && mappingResult.Property.Type != "float")
                    {
                        properties.Add(propertyDefinition.Name.ToCamelCase(), mappingResult.Property);
                    }
                }

                return new ObjectProperty { Properties = properties };
            }

            // The match ignores case. When no definition matches, null is passed on to the
            // pipeline.
            var propertyDefinitionDto = productDefinition.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyInfo.Name));

            // The C# property name is used here as it stands after the prefix, with no
            // "customProperties." or "attributes." segment.
            var searchBoostDto = this.boostHelper.GetSearchBoost("Product", fieldPrefix + propertyInfo.Name);

            // When the pipeline returns a null Property, the base visitor's Visit decides instead.
            return this.MapElasticSearchProductPropertyResult(propertyInfo, attribute, propertyDefinitionDto, searchBoostDto).Property
                   ?? base.Visit(propertyInfo, attribute);
        }

        /// <summary>
        /// Bundles the four inputs into one pipeline parameter and returns the pipeline's result
        /// unchanged. Callers check its Property for null.
        /// </summary>
        private MapElasticSearchProductPropertyResult MapElasticSearchProductPropertyResult(
            PropertyInfo propertyInfo,
            ElasticsearchPropertyAttributeBase attribute,
            PropertyDefinitionDto propertyDefinition,
            ISearchBoost searchBoost)
        {
            var mapElasticSearchProductPropertyParameter = new MapElasticSearchProductPropertyParameter(propertyInfo, attribute, propertyDefinition, searchBoost);

            return this.productIndexerPipeline.MapElasticSearchProductProperty(mapElasticSearchProductPropertyParameter);
        }
    }
}
