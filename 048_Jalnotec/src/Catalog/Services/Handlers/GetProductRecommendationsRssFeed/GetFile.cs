/*
 * Returns a stored RSS feed file as HTTP content. It looks up result.FileName in system storage
 * and ends the chain with a not-found error when the file is absent. Otherwise it wraps a read
 * stream of the file in result.Content and passes the result on. It relies on GetFileName, at
 * Order 600, having filled in the file name earlier in the same pipeline.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductRecommendationsRssFeed
{
    using System.Net.Http;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetFile")]
    public sealed class GetFile : HandlerBase<GetProductRecommendationsRssFeedParameter, GetProductRecommendationsRssFeedResult>
    {
        private readonly ISystemStorageProvider systemStorageProvider;

        public GetFile(ISystemStorageProvider systemStorageProvider)
        {
            this.systemStorageProvider = systemStorageProvider;
        }

        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetProductRecommendationsRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRecommendationsRssFeedParameter parameter, GetProductRecommendationsRssFeedResult result)
        {
            // An absent file stops the chain here, because NextHandler is not called, so no later
            // handler sees content.
            if (!this.systemStorageProvider.FileExists(result.FileName))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "File"));
            }

            IStorageFile storageFile = this.systemStorageProvider.GetFile(result.FileName);
            result.Content = new StreamContent(storageFile.OpenRead());

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
