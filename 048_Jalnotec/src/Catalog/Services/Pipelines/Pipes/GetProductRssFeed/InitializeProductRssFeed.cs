/*
 * Creates the empty RSS 2.0 feed that later pipes fill in. Its channel gets a fixed title, a
 * description naming the current website, the website URL as its link, and an empty item list that
 * CreateProductRssFeedItems appends to.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetProductRssFeed
{
    public sealed class InitializeProductRssFeed : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>, IDependency
    {
        public int Order { get { return 700; } }

        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            var title = "Configured Commerce Catalog Feed";
            // A null website name is concatenated as an empty string, which leaves the description
            // ending in the word "for".
            var description = "The latest product catalog feed for " + result.CurrentWebsiteName;
            result.ProductRssFeed = new ProductRssFeed()
            {
                Version = "2.0",
                P = "http://feeds.example/feeds/RSS20.xsd",
                Channel = new ProductRssFeedChannel()
                {
                    Description = description,
                    Title = title,
                    Link = result.CurrentWebsiteUrl,
                    Item = new List<ProductRssFeedItem>()
                }
            };

            return result;
        }
    }
}
