/*
 * Turns on score explanation in result.SearchDescriptor when the request asks for it, and
 * otherwise leaves the result untouched.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormScoreExplanation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2400;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Nothing is switched off here, so an explain setting already on the descriptor stays
            // on.
            if (parameter.ProductSearchParameter.GetScoreExplanation)
            {
                result.SearchDescriptor.EnableExplain();
            }

            return result;
        }
    }
}
