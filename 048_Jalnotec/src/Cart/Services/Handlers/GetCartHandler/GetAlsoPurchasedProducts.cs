/*
 * Adds also-purchased product recommendations to a cart result that already holds the cart and its
 * order lines. When the caller asks for them, it sends each order line's product id and the
 * requested maximum to the catalog pipeline and copies the returned products onto the result.
 * Otherwise the result passes to the next handler untouched.
 */
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    [DependencyName("GetAlsoPurchasedProducts")]
    public sealed class GetAlsoPurchasedProducts : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly WidgetsSettings widgetSettings;
        private readonly ICatalogPipeline catalogPipeline;

        public GetAlsoPurchasedProducts(WidgetsSettings widgetSettings, ICatalogPipeline catalogPipeline)
        {
            this.widgetSettings = widgetSettings;
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order => 3100;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            // Skipping is the default path: no settings or catalog call is read, and the chain
            // continues unchanged.
            if (!parameter.GetAlsoPurchasedProducts)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Asking for recommendations while dynamic recommendations are disabled is a
            // configuration error, so the chain stops here instead of returning an empty list.
            if (!this.widgetSettings.EnableDynamicRecommendations)
            {
                return CreateErrorServiceResult(result, SubCode.ValidationError, MessageProvider.Current.InvalidConfiguration);
            }

            // Product ids repeated across several lines are passed as they are, and a cart with no
            // lines sends an empty id list.
            var alsoPurchasedResult = this.catalogPipeline.GetAlsoPurchasedProducts(new GetAlsoPurchasedProductsParameter
            {
                ProductIds = result.Cart.OrderLines.Select(o => o.ProductId).ToList(),
                MaxResults = parameter.AlsoPurchasedMaxResults
            });

            if (alsoPurchasedResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, alsoPurchasedResult.SubCode, alsoPurchasedResult.Message);
            }

            result.AlsoPurchasedProducts = alsoPurchasedResult.AlsoPurchasedProducts;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
