/*
 * Converts a stored content document into the DTO handed back to callers, which carries only the
 * title, the page type and the URL.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Search.Dtos;

    public static class ElasticsearchContentExtensions
    {
        public static ContentSearchResultDto ToContentSearchResultDto(this ElasticsearchContent searchContent, ISiteContext siteContext, double? score)
        {
            // A non-blank microsite becomes a leading path segment, so microsite "shop" and Url
            // "/about" give "/shop/about"; otherwise Url is used as is.
            var microsite = siteContext.Microsite.IsNotBlank() ? $"/{siteContext.Microsite}" : string.Empty;

            return new ContentSearchResultDto
                   {
                       Title = searchContent.Title,
                       PageType = searchContent.PageType,
                       Url = microsite + searchContent.Url
                   };
        }
    }
}
