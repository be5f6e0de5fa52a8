/*
 * Attaches the main query to the product search descriptor, merging the formed product filter with
 * the sponsored-product exclusion and optionally wrapping the result in a boost-based function
 * score. It reads ExcludeSponsoredProductsFilter, which ProcessSponsoredSearchResponse sets, so
 * sponsored products listed separately do not appear again among the regular hits. The unary + on
 * a NEST query places it in filter context, so filters narrow the hits without changing their
 * scores.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ApplyQueryAndFilter : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2500;

        public RunProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductSearchParameter parameter,
            RunProductSearchResult result)
        {
            QueryContainer combinedFilter = result.FormProductFilterResult.CombinedFilter;

            if (result.ExcludeSponsoredProductsFilter != null)
            {
                combinedFilter = result.ElasticsearchQueryBuilder.MakeBooleanQuery(
                    new List<QueryContainer> { combinedFilter, result.ExcludeSponsoredProductsFilter },
                    Operation.And);
            }

            if (result.CombinedQuery != null)
            {
                if (result.BoostingSettings.EnableProductBoost)
                {
                    // Each document's score is multiplied (BoostMode.Multiply) by its boost field
                    // value and by any extra score functions, so for the same text match a product
                    // with a higher boost ranks higher.
                    var functions = new List<IScoreFunction> { new FieldValueFactorFunction { Field = "boost" } };

                    if (result.ScoreFunctions != null)
                    {
                        if (result.ScoreFunctions.Count > 0)
                        {
                            functions.AddRange(result.ScoreFunctions);
                        }
                    }

                    var functionScore = new FunctionScoreQuery
                    {
                        Query = result.CombinedQuery && +combinedFilter,
                        Functions = functions,
                        BoostMode = FunctionBoostMode.Multiply
                    };

                    result.SearchDescriptor = result.SearchDescriptor.Query(q => functionScore);
                }
                else
                {
                    result.SearchDescriptor = result.SearchDescriptor.Query(
                        q => result.CombinedQuery
                            && +combinedFilter);
                }
            }
            else
            {
                // Without a text query only the filter applies, so hits carry no relevance score
                // from search terms.
                result.SearchDescriptor = result.SearchDescriptor.Query(q => +combinedFilter);
            }

            return result;
        }
    }
}
