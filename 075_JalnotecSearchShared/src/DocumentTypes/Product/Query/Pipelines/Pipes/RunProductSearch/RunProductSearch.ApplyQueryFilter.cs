/*
 * Builds the main query from three parts: the combined query, the form filter and the
 * sponsored-product exclusion. It stores the result on the search descriptor. The filter is first
 * ANDed with ExcludeSponsoredProductsFilter when ProcessSponsoredSearchResponse has set it. When a
 * combined query exists, query and filter are ANDed, and the result is wrapped in a function-score
 * query if product boosting is on. With no combined query, only the filter is sent. PerformSearch
 * reads the descriptor afterwards; its Order of 3700 is above this pipe's 3500.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Model.Functions;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using System.Collections.Generic;

    public sealed class ApplyQueryAndFilter : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3500;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var combinedFilter = result.FormProductFilterResult.CombinedFilter;

            // The exclusion filter is null when no sponsored search ran or it returned no product
            // IDs, and then the form filter is used alone.
            if (result.ExcludeSponsoredProductsFilter is not null)
            {
                combinedFilter = result.SearchQueryBuilder.MakeBooleanQuery(
                    new[]
                    {
                        combinedFilter,
                        result.ExcludeSponsoredProductsFilter,
                    }.ToList(),
                    Operation.And);
            }

            if (result.CombinedQuery is not null)
            {
                // Boosting applies only when a combined query exists; the filter-only branch below
                // never gets score functions.
                if (result.BoostingSettings.EnableProductBoost)
                {
                    var scoreFunctions = new List<ISearchScoreFunction>
                    {
                        new FieldValueFactorFunction
                        {
                            Field = "boost",
                        },
                    };

                    // A null or empty ScoreFunctions list leaves only the field-value factor on
                    // the "boost" field, so that factor is always the first function.
                    if (result.ScoreFunctions is not null && result.ScoreFunctions.Count > 0)
                    {
                        scoreFunctions.AddRange(result.ScoreFunctions);
                    }

                    // The boolean AND of query and filter is the inner query. Its score is
                    // combined with the function results using the Multiply boost mode.
                    var functionScore = result.SearchQueryBuilder.MakeFunctionScoreQuery(
                        result.SearchQueryBuilder.MakeBooleanQuery(
                            new[]
                            {
                                result.CombinedQuery,
                                result.SearchQueryBuilder.MakeBooleanQueryFilter(combinedFilter),
                            }.ToList(),
                            Operation.And),
                        scoreFunctions,
                        FunctionBoostMode.Multiply);

                    result.SearchDescriptor = result.SearchDescriptor.WithQuery(_ => functionScore);
                }
                else
                {
                    result.SearchDescriptor = result.SearchDescriptor.WithQuery(_ => result.SearchQueryBuilder.MakeBooleanQuery(
                        new List<SearchQuery>
                        {
                            result.CombinedQuery,
                            result.SearchQueryBuilder.MakeBooleanQueryFilter(combinedFilter),
                        },
                        Operation.And));
                }
            }
            else
            {
                // With no query clause, the descriptor carries just the boolean filter, so the
                // boost settings have no effect.
                result.SearchDescriptor = result.SearchDescriptor.WithQuery(_ => result.SearchQueryBuilder.MakeBooleanQueryFilter(combinedFilter));
            }

            return result;
        }
    }
}
