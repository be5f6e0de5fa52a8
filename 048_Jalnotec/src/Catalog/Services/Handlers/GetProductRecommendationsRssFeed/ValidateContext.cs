/*
 * Gates the RSS feed request on an API key. When the product recommendation settings enforce a
 * key, the request's Key header must equal the configured key. If it does not, the chain ends with
 * a Forbidden error before the file name is built or the file is read.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductRecommendationsRssFeed
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetProductRecommendationsRssFeedParameter, GetProductRecommendationsRssFeedResult>
    {
        private readonly ProductRecommendationSettings productRecommendationSettings;

        public ValidateContext(
            ProductRecommendationSettings productRecommendationSettings)
        {
            this.productRecommendationSettings = productRecommendationSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetProductRecommendationsRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRecommendationsRssFeedParameter parameter, GetProductRecommendationsRssFeedResult result)
        {
            // With enforcement off, the header is never read and every request goes on to the next
            // handler.
            if (this.productRecommendationSettings.ProductRssFeedEnforceApiKey && HttpContextProvider.Current.HttpContext.Request.Headers["Key"] != this.productRecommendationSettings.ProductRssFeedApiKey)
            {
                // Ends with the CustomError sub-code and the Forbidden message, and skips
                // NextHandler.
                return this.CreateErrorServiceResult(result, SubCode.CustomError, MessageProvider.Current.Forbidden);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
