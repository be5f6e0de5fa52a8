/*
 * This is the customer-name step of the shared product search at Order 700. Execute returns the
 * result as it came in, so this pipe forms no customer-name query and leaves the search unchanged.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearchShared
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class FormCustomerNameQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 700;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            return result;
        }
    }
}
