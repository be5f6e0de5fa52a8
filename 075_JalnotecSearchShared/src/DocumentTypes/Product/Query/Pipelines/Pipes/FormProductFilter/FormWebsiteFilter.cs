/*
 * Limits products to one website, taking WebSiteId from the search parameter and falling back to
 * the site context's website; with neither set, nothing is added.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormWebsiteFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 200;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var websiteId = parameter.ProductSearchParameter.WebSiteId ?? parameter.SiteContext.WebsiteDto?.Id;
            if (websiteId == null)
            {
                return result;
            }

            var query = parameter.SearchQueryBuilder.MakeFieldQuery("Websites".ToCamelCase(), websiteId.Value.ToString());
            // When IncludeProductsWithoutCategory is true, the query is built but not stored, so
            // WebsiteFilter is left as it was and the entry added to AllFilters may be null, which
            // CombineFilters drops.
            if (!parameter.IncludeProductsWithoutCategory)
            {
                result.WebsiteFilter = query;
            }

            result.AllFilters.Add(result.WebsiteFilter);
            return result;
        }
    }
}
