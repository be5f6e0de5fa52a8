/*
 * Records the product just loaded as recently viewed, as one step in the get-product chain. It
 * reads result.ProductDto, so that value must already be set when this handler runs; GetProduct
 * sets it and has a lower Order value.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductHandler
{
    using System;

    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

    [DependencyName(nameof(AddToRecentlyViewed))]
    public sealed class AddToRecentlyViewed : HandlerBase<GetProductParameter, GetProductResult>
    {
        private readonly WidgetsSettings widgetSettings;
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public AddToRecentlyViewed(WidgetsSettings widgetSettings, Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.widgetSettings = widgetSettings;
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order => 600;

        public override GetProductResult Execute(IUnitOfWork unitOfWork, GetProductParameter parameter, GetProductResult result)
        {
            // Both the request flag and the site's recently viewed setting must be on. If either
            // is off, the product is passed on without being recorded.
            if (!parameter.AddToRecentlyViewed || !this.widgetSettings.RecentlyViewedEnabled)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The product number goes to the pipeline as the ERP number. A pipeline failure turns
            // the whole get-product result into an error, even though the product was found.
            var pipelineResult =
                this.catalogPipeline.Value.AddToRecentlyViewedProducts(
                    new AddToRecentlyViewedProductsParameter { ErpNumber = result.ProductDto.ProductNumber });
            if (pipelineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, pipelineResult.SubCode, pipelineResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
