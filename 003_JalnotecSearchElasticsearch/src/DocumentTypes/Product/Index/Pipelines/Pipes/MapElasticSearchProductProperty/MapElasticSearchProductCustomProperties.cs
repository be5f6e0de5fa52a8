/*
 * Picks the Elasticsearch (NEST) field mapping for a custom product property from its search boost
 * settings, as one pipe of the property-mapping pipeline with Order 100. It acts only when both
 * SearchBoost and PropertyDefinition are present, the boost is queryable and the property is
 * custom. Otherwise it returns the result untouched. When it acts, it overwrites any Property an
 * earlier pipe may have set.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Pipes.MapElasticSearchProductProperty
{
   public sealed class MapElasticSearchProductCustomProperties : IPipe<MapElasticSearchProductPropertyParameter, MapElasticSearchProductPropertyResult>, IMultiInstanceDependency
    {
        public int Order => 100;

        public MapElasticSearchProductPropertyResult Execute(
            IUnitOfWork unitOfWork,
            MapElasticSearchProductPropertyParameter parameter,
            MapElasticSearchProductPropertyResult result)
        {
            // The null checks come before the flag reads, and && short-circuits, so a missing
            // SearchBoost or PropertyDefinition never reaches the IsQueryable or IsCustomProperty
            // access.
            if (parameter.SearchBoost is not null && parameter.PropertyDefinition is not null &&
                parameter.SearchBoost.IsQueryable &&
                parameter.PropertyDefinition.IsCustomProperty)
            {
                // The match is an exact, case-sensitive string comparison, so "boolean" or "text "
                // falls through to the default branch.
                switch (parameter.SearchBoost.DataType)
                {
                    case "Boolean":
                        result.Property = new BooleanProperty
                        {
                            Boost = (double)parameter.SearchBoost.Value
                        };
                        break;
                    case "Keyword":
                        result.Property = new KeywordProperty
                        {
                            Boost = (double)parameter.SearchBoost.Value
                        };
                        break;
                    case "Number":
                        result.Property = new NumberProperty
                        {
                            Boost = (double)parameter.SearchBoost.Value,
                            IgnoreMalformed = true
                        };
                        break;
                    case "Date":
                        result.Property = new DateProperty
                        {
                            Boost = (double)parameter.SearchBoost.Value,
                            IgnoreMalformed = true
                        };
                        break;
                    case "Text":
                        var textProperty = new TextProperty
                        {
                            Boost = (double)parameter.SearchBoost.Value
                        };
                        // Blank or whitespace-only analyzer names are skipped, which leaves the
                        // index default analyzer in place.
                        if (!string.IsNullOrWhiteSpace(parameter.SearchBoost.IndexAnalyzer))
                        {
                            textProperty.Analyzer = parameter.SearchBoost.IndexAnalyzer;
                        }
                        if (!string.IsNullOrWhiteSpace(parameter.SearchBoost.QueryAnalyzer))
                        {
                            textProperty.SearchAnalyzer = parameter.SearchBoost.QueryAnalyzer;
                        }
                        result.Property = textProperty;
                        break;
                    default:
                        // An unrecognised data type still gets a text mapping, but with no boost
                        // and no analyzers.
                        result.Property = new TextProperty();
                        break;
                }
            }

            return result;
        }
    }
}
