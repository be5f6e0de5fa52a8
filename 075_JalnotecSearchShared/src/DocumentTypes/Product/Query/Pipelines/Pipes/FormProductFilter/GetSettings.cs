/*
 * Copies the injected search and product restriction settings onto the result so later pipes can
 * read them. Its Order, 100, is the lowest of these pipes, and FormRestrictionGroupFilter reads
 * both values from the result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class GetSettings : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        /// <summary>
        /// Settings passed in through the constructor; they supply the
        /// NestedDocumentsInteractionEnabled flag that FormRestrictionGroupFilter reads.
        /// </summary>
        private readonly SearchGeneralSettings _searchGeneralSettings;

        /// <summary>
        /// Supplies RestrictionsByItem, which decides whether FormRestrictionGroupFilter does
        /// anything.
        /// </summary>
        private readonly ProductRestrictionsSettings _productRestrictionsSettings;

        public GetSettings(SearchGeneralSettings searchGeneralSettings, ProductRestrictionsSettings productRestrictionsSettings)
        {
            _searchGeneralSettings = searchGeneralSettings;
            _productRestrictionsSettings = productRestrictionsSettings;
        }

        public int Order => 100;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            parameter.SearchQueryBuilder = parameter.SearchQueryBuilder;
            result.SearchGeneralSettings = _searchGeneralSettings;
            result.ProductRestrictionsSettings = _productRestrictionsSettings;
            return result;
        }
    }
}
