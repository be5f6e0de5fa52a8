/*
 * A handler in the order feed chain that streams a stored file into the result. It checks system
 * storage for the file named on the result. If the file is there, it places the file's contents on
 * the result and passes control to the next handler. If not, it stops the chain with a NotFound
 * error. The result's FileName must already be set when this step runs.
 */
namespace Jalnotec.Order.Services.Handlers.GetProductRecommendationsOrderFeed
{
    using System.Net.Http;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    /// <summary>
    /// The stored file's content, or NotFound when it is not in storage.
    /// </summary>
    [DependencyName("GetFile")]
    public sealed class GetFile : HandlerBase<GetProductRecommendationsOrderFeedParameter, GetProductRecommendationsOrderFeedResult>
    {
        /// <summary>
        /// The storage source for both the existence check and the read; it comes in through the
        /// constructor.
        /// </summary>
        private readonly ISystemStorageProvider systemStorageProvider;

        public GetFile(ISystemStorageProvider systemStorageProvider)
        {
            this.systemStorageProvider = systemStorageProvider;
        }

        /// <summary>
        /// Sets where this step sits among the chain's handlers; the file name it reads must be set
        /// by a step that runs first.
        /// </summary>
        public override int Order => 700;

        public override GetProductRecommendationsOrderFeedResult Execute(IUnitOfWork unitOfWork, GetProductRecommendationsOrderFeedParameter parameter, GetProductRecommendationsOrderFeedResult result)
        {
            // Checking first means a missing file returns a NotFound result and never reaches
            // GetFile or OpenRead.
            if (!this.systemStorageProvider.FileExists(result.FileName))
            {
                // Returns without calling NextHandler, so no later handler runs for a missing
                // file.
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "File"));
            }

            // The opened stream is handed to StreamContent, which owns it from here and disposes
            // it along with the content.
            result.Content = new StreamContent(this.systemStorageProvider.GetFile(result.FileName).OpenRead());
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
