/*
 * Builds a SearchWithinQuery that narrows a product search to the SearchWithin text, reusing the
 * exact-match field list from GetQueryFields.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [Dependency(typeof(IPipe<RunProductSearchParameter, RunProductSearchResult>), Key = "FormSearchWithinQuery", Priority = 1)]
    public sealed class FormSearchWithinQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 900 follows GetQueryFields (500), whose ExactMatchFields this pipe reads.
        /// </summary>
        public int Order { get { return 900; } }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchWithin = parameter.ProductSearchParameter.SearchWithin;
            // Blank SearchWithin leaves SearchWithinQuery unset.
            if (searchWithin.IsBlank())
            {
                return result;
            }

            // Stored only in SearchWithinQuery and not added to AllQueries. It passes true where
            // FormSearchCriteriaQuery passes false, and also the "Query_SearchWithin" key.
            result.SearchWithinQuery = result.SearchQueryBuilder.MakeMultimatchQuery(typeof(Jalnotec.Data.Entities.Product), searchWithin, result.ExactMatchFields, true, "Query_SearchWithin");
            return result;
        }
    }
}
