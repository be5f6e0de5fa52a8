/*
 * Carries one product property definition and its search boost into the pipes that map that
 * property onto a search product.
 */
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;

public class MapSearchProductPropertyParameter : PipeParameterBase
{
	public MapSearchProductPropertyParameter(PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
	{
		this.PropertyDefinition = propertyDefinition;
		this.SearchBoost = searchBoost;
	}

	public PropertyDefinitionDto PropertyDefinition { get; set; }

	public ISearchBoost SearchBoost { get; set; }
}
