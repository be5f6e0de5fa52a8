/*
 * Input to the category property mapping pipeline, pairing a property definition with its search
 * boost. The custom-properties pipe builds a field only when both are set, the boost is queryable
 * and the property is custom.
 */
using System;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters
{
    public class MapSearchCategoryPropertyParameter : PipeParameterBase
    {
        public MapSearchCategoryPropertyParameter(PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
        {
            PropertyDefinition = propertyDefinition;
            SearchBoost = searchBoost;
        }

        public PropertyDefinitionDto PropertyDefinition { get; set; }

        public ISearchBoost SearchBoost { get; set; }
    }
}
