/*
 * Records the fetched product's ERP number in the recently viewed list through the catalog
 * pipeline. This happens only when the request asks for it and the widget settings enable recently
 * viewed products. If either condition is off, the step quietly passes to the next handler. A
 * pipeline failure ends the chain with the pipeline's sub-code and message.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetProductHandler
{
    [DependencyName("AddToRecentlyViewed")]
    public sealed class AddToRecentlyViewed : HandlerBase<GetProductParameter, GetProductResult>
    {
        private readonly WidgetsSettings _widgetSettings;
        private readonly ICatalogPipeline _catalogPipeline;

        public AddToRecentlyViewed(WidgetsSettings widgetSettings, ICatalogPipeline catalogPipeline)
        {
            _widgetSettings = widgetSettings;
            _catalogPipeline = catalogPipeline;
        }

        /// <summary>
        /// An order of 600 follows GetProduct's 500, and this step reads the result.ProductDto that
        /// GetProduct sets.
        /// </summary>
        public override int Order => 600;

        public override GetProductResult Execute(IUnitOfWork unitOfWork, GetProductParameter parameter, GetProductResult result)
        {
            if (!parameter.AddToRecentlyViewed || !_widgetSettings.RecentlyViewedEnabled)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only the ERP number is sent, taken from result.ProductDto, so that DTO must already
            // be set when this runs.
            var addToRecentlyViewedProductsResult = _catalogPipeline.AddToRecentlyViewedProducts(new AddToRecentlyViewedProductsParameter
            {
                ErpNumber = result.ProductDto.ERPNumber
            });

            if (addToRecentlyViewedProductsResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, addToRecentlyViewedProductsResult.SubCode, addToRecentlyViewedProductsResult.Message);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
