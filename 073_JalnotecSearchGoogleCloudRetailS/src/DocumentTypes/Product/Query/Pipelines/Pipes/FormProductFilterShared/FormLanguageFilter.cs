/*
 * This is the language step of the shared product-filter pipeline at Order 300. Execute returns
 * the result unchanged, so no language filter is added to CategoryFilter, AllFilters or any other
 * field.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilterShared
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class FormLanguageFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 300;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            return result;
        }
    }
}
