/*
 * A pipe in the property-mapping pipeline that picks the Elasticsearch field type for a custom
 * product property. It acts only when the property is marked queryable. It chooses a NEST property
 * type from the boost's DataType string and carries over the boost and any analyzers. In every
 * other case it returns the result untouched, so a Property set by another pipe stays as it was.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Pipes.MapElasticSearchProductProperty
{
    public sealed class MapElasticSearchProductCustomProperties :
        IPipe<MapElasticSearchProductPropertyParameter, MapElasticSearchProductPropertyResult>
    {
        /// <summary>
        /// Position of this pipe within the property-mapping pipeline.
        /// </summary>
        public int Order
        {
            get { return 100; }
        }

        public MapElasticSearchProductPropertyResult Execute(
            IUnitOfWork unitOfWork,
            MapElasticSearchProductPropertyParameter parameter,
            MapElasticSearchProductPropertyResult result)
        {
            var searchBoost = parameter.SearchBoost;
            var propertyDefinition = parameter.PropertyDefinition;

            // A missing boost or definition leaves the result as it arrived.
            if (searchBoost != null && propertyDefinition != null)
            {
                if (searchBoost.IsQueryable && propertyDefinition.IsCustomProperty)
                {
                    var dataType = searchBoost.DataType;
                    // Matching is an exact, case-sensitive string comparison, so "boolean" falls
                    // through to the default case.
                    switch (dataType)
                    {
                        case "Boolean":
                            result.Property = new BooleanProperty
                                {
                                    Boost = (double)searchBoost.Value
                                };
                            break;
                        case "Keyword":
                            result.Property = new KeywordProperty
                                {
                                    Boost = (double)searchBoost.Value
                                };
                            break;
                        case "Number":
                            result.Property = new NumberProperty
                                {
                                    Boost = (double)searchBoost.Value,
                                    IgnoreMalformed = true
                                };
                            break;
                        case "Date":
                            result.Property = new DateProperty
                                {
                                    Boost = (double)searchBoost.Value,
                                    IgnoreMalformed = true
                                };
                            break;
                        case "Text":
                            var textProperty = new TextProperty
                                {
                                    Boost = (double)searchBoost.Value
                                };

                            // Analyzers are set only when non-blank; otherwise the field keeps the
                            // index's default analyzer for indexing and searching.
                            if (!string.IsNullOrWhiteSpace(searchBoost.IndexAnalyzer))
                            {
                                textProperty.Analyzer = searchBoost.IndexAnalyzer;
                            }

                            if (!string.IsNullOrWhiteSpace(searchBoost.QueryAnalyzer))
                            {
                                textProperty.SearchAnalyzer = searchBoost.QueryAnalyzer;
                            }

                            result.Property = textProperty;
                            break;
                        default:
                            // An unrecognized data type still gets a text mapping, but without the
                            // configured boost.
                            result.Property = new TextProperty();
                            break;
                    }
                }
            }

            return result;
        }
    }
}
