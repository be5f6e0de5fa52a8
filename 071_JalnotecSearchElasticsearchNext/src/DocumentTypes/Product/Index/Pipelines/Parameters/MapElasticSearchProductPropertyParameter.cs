/*
 * Carries a reflected PropertyInfo, a NEST property attribute, a PropertyDefinitionDto and an
 * ISearchBoost together as one pipe parameter. The constructor sets all four, but the properties
 * stay writable so pipes can replace them.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters
{
    using System.Reflection;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    using ElasticsearchPropertyAttributeBase = Nest.ElasticsearchPropertyAttributeBase;

    public class MapElasticSearchProductPropertyParameter : PipeParameterBase
    {
        public MapElasticSearchProductPropertyParameter(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute, PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
        {
            this.PropertyInfo = propertyInfo;
            this.Attribute = attribute;
            this.PropertyDefinition = propertyDefinition;
            this.SearchBoost = searchBoost;
        }

        public PropertyInfo PropertyInfo { get; set; }

        /// <summary>
        /// Typed as NEST's ElasticsearchPropertyAttributeBase through the alias above, so any NEST
        /// field attribute, such as Keyword or Text, fits here.
        /// </summary>
        public ElasticsearchPropertyAttributeBase Attribute { get; set; }

        public PropertyDefinitionDto PropertyDefinition { get; set; }

        public ISearchBoost SearchBoost { get; set; }
    }
}
