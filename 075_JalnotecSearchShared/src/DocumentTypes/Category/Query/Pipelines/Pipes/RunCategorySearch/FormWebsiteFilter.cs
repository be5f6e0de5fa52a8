/*
 * Restricts hits to the current website by phrase-matching the websiteId field against the site
 * context's website id in text form.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Form the website filter.
    /// </summary>
    public sealed class FormWebsiteFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 800;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // The site context must carry a website. Its id is compared as a string, so the
            // indexed value must use the same string form; FormCategoryExcludeList reads the same
            // id.
            var websiteId = result.SiteContext.WebsiteDto.Id;
            result.AllFilters.Add(result.SearchQueryBuilder.MakeFieldQuery("WebsiteId".ToCamelCase(), websiteId.ToString(), FieldMatch.Phrase));

            return result;
        }
    }
}
