/*
 * Adds three multi-match queries over the Brand type, all for the same criteria. They use the
 * exact, prefix and fuzzy field lists that GetQueryFields fills at Order 400. CombineQueries later
 * ORs them together.
 */
#nullable disable
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class FormQuery : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get
            {
                return 500;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // The three queries are appended in a fixed order, exact, prefix and then fuzzy, to
            // whatever AllQueries already holds.
            result.AllQueries.Add(result.SearchQueryBuilder.MakeMultimatchQuery(typeof(Brand), parameter.Criteria, result.ExactMatchFields));
            result.AllQueries.Add(result.SearchQueryBuilder.MakeMultimatchPrefixQuery(typeof(Brand), parameter.Criteria, result.PrefixMatchFields));
            result.AllQueries.Add(result.SearchQueryBuilder.MakeMultiMatchFuzzyQuery(typeof(Brand), parameter.Criteria, result.FuzzyMatchFields));

            return result;
        }
    }
}
