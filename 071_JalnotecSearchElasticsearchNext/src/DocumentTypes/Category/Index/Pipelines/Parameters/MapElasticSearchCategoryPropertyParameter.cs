namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters
{
    using System.Reflection;

    using Nest;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    /// <summary>Parameters to map an Elasticsearch property for a Category type.</summary>
    public class MapElasticSearchCategoryPropertyParameter : PipeParameterBase
    {
        #region Constructors

        /// <summary>
        /// Inputs for mapping one Elasticsearch property on the category type. They pair the
        /// reflected property and its attribute with the custom field definition and its search
        /// boost.
        /// </summary>
        public MapElasticSearchCategoryPropertyParameter(PropertyInfo propertyInfo, ElasticsearchPropertyAttributeBase attribute, PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
        {
            this.PropertyInfo = propertyInfo;
            // Attribute from the property named by PropertyInfo, stored unchanged for the mapping
            // pipe to read.
            this.Attribute = attribute;
            this.PropertyDefinition = propertyDefinition;
            // The boost is held as given. A null value is stored without any check here.
            this.SearchBoost = searchBoost;
        }

        #endregion

        #region Public Properties

        /// <summary>Gets or sets the property info of the Elasticsearch Category.</summary>
        public PropertyInfo PropertyInfo { get; set; }

        /// <summary>Gets or sets the Elasticsearch property attributes.</summary>
        public ElasticsearchPropertyAttributeBase Attribute { get; set; }

        /// <summary>Gets or sets the property definition of the Elasticsearch property mapping.</summary>
        public PropertyDefinitionDto PropertyDefinition { get; set; }

        /// <summary>Gets or sets the search boost of the Elasticsearch Property mapping.</summary>
        public ISearchBoost SearchBoost { get; set; }
        #endregion
    }
}
