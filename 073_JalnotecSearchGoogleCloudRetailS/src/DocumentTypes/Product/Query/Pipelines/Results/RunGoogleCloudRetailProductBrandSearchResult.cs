/*
 * Carries the brand search result for the brand search pipeline call, which
 * ProductSearchPipeline.RunBrandSearch declares as its return type.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunGoogleCloudRetailProductBrandSearchResult : PipeResultBase
    {
        public BrandSearchResult BrandSearchResult { get; set; }
    }
}
