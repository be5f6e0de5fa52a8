/*
 * Turns a content search hit into the result DTO, taking the first title, page type and URL from
 * the document and prefixing the URL with the current microsite.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content
{
    public static class HawksearchContentExtensions
    {
        public static ContentSearchResultDto ToContentSearchResultDto(this HawksearchContent hawksearchContent, ISiteContext siteContext, double? score)
        {
            // When Microsite is blank the prefix is empty; otherwise microsite "outlet" and stored
            // URL "/about" give "/outlet/about".
            var micrositePath = !siteContext.Microsite.IsNotBlank() ? string.Empty : $"/{siteContext.Microsite}";

            var result = new ContentSearchResultDto
            {
                Title = hawksearchContent.Title.FirstOrDefault(),
                PageType = hawksearchContent.PageType.FirstOrDefault(),
                Url = $"{micrositePath}{hawksearchContent.Url.FirstOrDefault()}",
            };

            return result;
        }
    }
}
