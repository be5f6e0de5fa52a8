/*
 * Builds the Elasticsearch field mappings for category documents, one call to Visit per mapped
 * property. Each call looks up the "Category" entity definition and the boost field prefix, pairs
 * the property with its definition and a search boost, and hands all of it to the category indexer
 * pipeline. The pipeline decides the concrete mapping. When the pipeline returns no property, the
 * visitor falls back to the default behaviour of NoopPropertyVisitor. The CustomProperties
 * property is handled differently: it becomes one object mapping that holds a child mapping for
 * each custom property of the entity definition.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index
{
    using System;
    using System.Reflection;
    using Nest;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines.Results;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines.Parameters;
    using System.Linq;
    using Jalnotec.Core.ApplicationDictionary;

    public class ElasticSearchCategoryPropertyVisitor : NoopPropertyVisitor, IElasticSearchCategoryPropertyVisitor
    {
        private readonly ICategoryIndexerPipeline categoryIndexerPipeline;
        private readonly IEntityDefinitionProvider _entityDefinitionProvider;
        private readonly IBoostHelper _boostHelper;

        public ElasticSearchCategoryPropertyVisitor(
            ICategoryIndexerPipeline categoryIndexerPipeline,
            IEntityDefinitionProvider entityDefinitionProvider,
            IBoostHelper boostHelper)
        {
            this.categoryIndexerPipeline = categoryIndexerPipeline;
            _entityDefinitionProvider = entityDefinitionProvider;
            _boostHelper = boostHelper;
        }

        public override IProperty Visit(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute)
        {
            // The prefix and the entity definition are fetched again on every Visit call, so boost
            // keys always use the current prefix.
            var prefix = _boostHelper.GetFieldPrefix();
            var type = _entityDefinitionProvider.GetByName("Category");
            // CustomProperties has no single definition of its own. It expands into a nested
            // mapping with one child for each definition entry flagged IsCustomProperty.
            if (propertyInfo.Name == "CustomProperties")
            {
                var properties = new Properties();
                foreach (var customProperty in type.Properties.Where(o => o.IsCustomProperty))
                {
                    // Each boost key is the prefix joined to the custom property's own name. A
                    // custom property named Color is looked up under prefix + "Color".
                    var searchBoost = _boostHelper.GetSearchBoost("Category", prefix + customProperty.Name);
                    var customPropertyResult = this.MapElasticSearchCategoryPropertyResult(propertyInfo, attribute, customProperty, searchBoost);
                    // When the pipeline yields no mapping for a custom property, that property is
                    // left out. The object mapping is still returned, even when every child is
                    // skipped.
                    if (customPropertyResult.Property != null)
                    {
                        properties.Add(customProperty.Name.ToCamelCase(), customPropertyResult.Property);
                    }
                }

                return new ObjectProperty { Properties = properties };
            }

            // The match is case-insensitive. If no definition matches, null is passed on to the
            // pipeline as the definition.
            var propertyDefinition = type.Properties.FirstOrDefault(o =>
                o.Name.EqualsIgnoreCase(propertyInfo.Name));
            var searchBoost2 = _boostHelper.GetSearchBoost("Category", prefix + propertyInfo.Name);
            var result = this.MapElasticSearchCategoryPropertyResult(propertyInfo, attribute, propertyDefinition, searchBoost2);
            // A null Property from the pipeline means it did not handle this property, so the base
            // visitor supplies the mapping.
            return result.Property ?? base.Visit(propertyInfo, attribute);
        }

        /// <summary>
        /// Wraps the four inputs in one parameter object, so that both the custom-property branch
        /// and the ordinary branch go through the same pipeline call.
        /// </summary>
        private MapElasticSearchCategoryPropertyResult MapElasticSearchCategoryPropertyResult(
            PropertyInfo propertyInfo,
            ElasticsearchPropertyAttributeBase attribute,
            Core.ApplicationDictionary.PropertyDefinitionDto propertyDefinition,
            Jalnotec.Data.Entities.Dtos.Interfaces.ISearchBoost searchBoost)
        {
            var parameter = new MapElasticSearchCategoryPropertyParameter(propertyInfo, attribute, propertyDefinition, searchBoost);
            return this.categoryIndexerPipeline.MapElasticSearchCategoryProperty(parameter);
        }
    }
}
