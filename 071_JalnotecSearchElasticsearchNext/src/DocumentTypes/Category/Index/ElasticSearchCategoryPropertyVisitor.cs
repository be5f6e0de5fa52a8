/*
 * Builds NEST mapping properties for category documents. For each visited property it loads the
 * Category entity definition, looks up a boost by the prefixed field name, and lets the category
 * indexer pipeline produce the mapping. The CustomProperties property is expanded into an object
 * mapping with one child per custom property definition. Any other property falls back to the base
 * no-op visitor when the pipeline returns no property.
 */
using System;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index
{
    public class ElasticSearchCategoryPropertyVisitor : NoopPropertyVisitor, IElasticSearchCategoryPropertyVisitor
    {
        private readonly ICategoryIndexerPipeline categoryIndexerPipeline;
        private readonly IEntityDefinitionProvider entityDefinitionProvider;
        private readonly IBoostHelper boostHelper;

        public ElasticSearchCategoryPropertyVisitor(ICategoryIndexerPipeline categoryIndexerPipeline, IEntityDefinitionProvider entityDefinitionProvider, IBoostHelper boostHelper)
        {
            this.boostHelper = boostHelper;
            this.categoryIndexerPipeline = categoryIndexerPipeline;
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        /// <summary>
        /// Runs once per mapped property, and the entity definition and prefix are fetched again on
        /// every call.
        /// </summary>
        public override IProperty Visit(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute)
        {
            // The prefix is joined to a field name to form the boost key. For example, a prefix
            // "cat." and the property "Title" give "cat.Title".
            var prefix = this.boostHelper.GetFieldPrefix();
            var entityDefinition = this.entityDefinitionProvider.GetByName("Category", null);
            // Custom properties become children of one object mapping, not separate top-level
            // fields.
            if (propertyInfo.Name == "CustomProperties")
            {
                var properties = new Properties();
                foreach (var customProperty in entityDefinition.Properties.Where(o => o.IsCustomProperty))
                {
                    // The boost key here uses the custom property's own name, not the .NET
                    // property name.
                    var searchBoost = this.boostHelper.GetSearchBoost("Category", prefix + customProperty.Name);

                    var mapPropertyResult = this.MapElasticSearchCategoryPropertyResult(propertyInfo, attribute, customProperty, searchBoost);
                    // A custom property that the pipeline cannot map is left out of the object
                    // mapping.
                    if (mapPropertyResult.Property != null)
                    {
                        // Each child is keyed by the camel-cased form of the definition name.
                        properties.Add(customProperty.Name.ToCamelCase(), mapPropertyResult.Property);
                    }
                }

                return new ObjectProperty
                {
                    Properties = properties
                };
            }

            // The name match ignores case and yields null when no definition exists, and that null
            // still goes to the pipeline.
            var propertyDefinition = entityDefinition.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyInfo.Name));
            var boost = this.boostHelper.GetSearchBoost("Category", prefix + propertyInfo.Name);

            // When the pipeline returns no property, the base visitor decides the mapping.
            return this.MapElasticSearchCategoryPropertyResult(propertyInfo, attribute, propertyDefinition, boost).Property ?? base.Visit(propertyInfo, attribute);
        }

        /// <summary>
        /// Packs the four inputs into the single parameter object that the pipeline call accepts.
        /// </summary>
        private MapElasticSearchCategoryPropertyResult MapElasticSearchCategoryPropertyResult(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute, PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
        {
            var parameter = new MapElasticSearchCategoryPropertyParameter(propertyInfo, attribute, propertyDefinition, searchBoost);
            return this.categoryIndexerPipeline.MapElasticSearchCategoryProperty(parameter);
        }
    }
}
