/*
 * Asks Elasticsearch to return a per-hit score explanation on the main search request when the
 * caller sets GetScoreExplanation. Otherwise the request is left unchanged.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormScoreExplanation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 1650;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (parameter.ProductSearchParameter.GetScoreExplanation)
            {
                // The return value is not stored, because NEST descriptors change themselves in
                // place and return the same instance.
                result.SearchDescriptor.Explain(true);
            }

            return result;
        }
    }
}
