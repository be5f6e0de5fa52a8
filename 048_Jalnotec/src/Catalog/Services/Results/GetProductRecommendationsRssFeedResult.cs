/*
 * Holds a product recommendations RSS feed as HTTP stream content, together with a file name for
 * it.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Net.Http;

    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    public class GetProductRecommendationsRssFeedResult : ResultBase
    {
        public string FileName { get; set; }

        public StreamContent Content { get; set; }
    }
}
