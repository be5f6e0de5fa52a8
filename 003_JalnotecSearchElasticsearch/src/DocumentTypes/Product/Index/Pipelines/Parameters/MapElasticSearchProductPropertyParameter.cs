/*
 * Bundles what a pipe needs to map one product property into the index: the reflected property,
 * its NEST mapping attribute, the matching property definition DTO and a search boost. It only
 * holds data; all four values stay settable after construction, and none is checked for null.
 */
using System.Reflection;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters
{
    public class MapElasticSearchProductPropertyParameter : PipeParameterBase
    {
        public MapElasticSearchProductPropertyParameter(
            PropertyInfo propertyInfo,
            ElasticsearchPropertyAttributeBase attribute,
            PropertyDefinitionDto propertyDefinition,
            ISearchBoost searchBoost)
        {
            PropertyInfo = propertyInfo;
            Attribute = attribute;
            PropertyDefinition = propertyDefinition;
            SearchBoost = searchBoost;
        }

        public PropertyInfo PropertyInfo { get; set; }

        public ElasticsearchPropertyAttributeBase Attribute { get; set; }

        public PropertyDefinitionDto PropertyDefinition { get; set; }

        public ISearchBoost SearchBoost { get; set; }
    }
}
