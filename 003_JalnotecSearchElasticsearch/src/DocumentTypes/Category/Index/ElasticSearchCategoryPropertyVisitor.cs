/*
 * Builds Elasticsearch field mappings for category properties by asking the category indexer
 * pipeline to map each one. It supplies the "Category" entity definition and a search boost looked
 * up by prefixed field name. CustomProperties becomes an object mapping with one child per custom
 * property definition. Any other property is mapped against its matching definition and falls back
 * to the base visitor when the pipeline yields no property.
 */
using System;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index.Pipelines.Results;
using Nest;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Results;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index
{
	public class ElasticSearchCategoryPropertyVisitor : NoopPropertyVisitor, IDependency, IElasticSearchCategoryPropertyVisitor
	{

		private readonly ICategoryIndexerPipeline _categoryIndexerPipeline;
		private readonly IEntityDefinitionProvider _entityDefinitionProvider;
		private readonly IBoostHelper _boostHelper;

		public ElasticSearchCategoryPropertyVisitor(
			ICategoryIndexerPipeline categoryIndexerPipeline,
			IEntityDefinitionProvider entityDefinitionProvider,
			IBoostHelper boostHelper)
		{
			_categoryIndexerPipeline = categoryIndexerPipeline;
			_entityDefinitionProvider = entityDefinitionProvider;
			_boostHelper = boostHelper;
		}

		public override IProperty Visit(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute)
		{
			// The prefix and the definition are fetched again on every Visit call. Nothing is
			// cached between properties.
			var prefix = _boostHelper.GetFieldPrefix();
			var productDefinition = _entityDefinitionProvider.GetByName("Category");

			if (propertyInfo.Name == "CustomProperties")
			{
				var properties = new Properties();

				// Only definitions flagged IsCustomProperty become children. A child whose
				// pipeline result has a null Property is left out, so the object mapping can end
				// up empty.
				foreach (var customPropertyDefinition in productDefinition.Properties.Where(o => o.IsCustomProperty))
				{
					// The boost key is the prefix followed by the raw definition name. For
					// example, a prefix "x_" with a property named Color gives "x_Color".
					var searchBoost = _boostHelper.GetSearchBoost("Category", prefix + customPropertyDefinition.Name);

					MapElasticSearchCategoryPropertyResult result = MapElasticSearchCategoryPropertyResult(propertyInfo, attribute, customPropertyDefinition, searchBoost);

					if(result.Property != null)
					{
						// Child keys are camel-cased, while the boost lookup above uses the name
						// as it stands.
						properties.Add(customPropertyDefinition.Name.ToCamelCase(), result.Property);
					}
				}

				return new ObjectProperty
				{
					Properties = properties
				};
			}

			// The match ignores case. When no definition has this name, definition is null and is
			// still handed to the pipeline.
			var definition = productDefinition.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyInfo.Name));

			var searchBoost1 = _boostHelper.GetSearchBoost("Category", prefix + propertyInfo.Name);

			MapElasticSearchCategoryPropertyResult result1 = MapElasticSearchCategoryPropertyResult(propertyInfo, attribute, definition, searchBoost1);

			// When the pipeline returns no property, the NoopPropertyVisitor base decides the
			// mapping.
			return result1.Property ?? base.Visit(propertyInfo, attribute);
		}

		private MapElasticSearchCategoryPropertyResult MapElasticSearchCategoryPropertyResult(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute, PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
		{
			var parameter = new MapElasticSearchCategoryPropertyParameter(propertyInfo, attribute, propertyDefinition, searchBoost);
			MapElasticSearchCategoryPropertyResult result = _categoryIndexerPipeline.MapElasticSearchCategoryProperty(parameter);
			return result;
		}
	}

}
