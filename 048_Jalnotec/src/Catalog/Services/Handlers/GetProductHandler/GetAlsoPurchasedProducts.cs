/*
 * Attaches "also purchased" recommendations to the product DTO already on the result. It is
 * skipped when the request does not ask for them. When they are asked for but dynamic
 * recommendations are disabled in widget settings, the chain fails as Forbidden instead of
 * skipping. The pipeline is queried for the request's single product with the requested result
 * cap, and a pipeline failure ends the chain with its sub-code and message.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetProductHandler
{
    [DependencyName("GetAlsoPurchasedProducts")]
    public sealed class GetAlsoPurchasedProducts : HandlerBase<GetProductParameter, GetProductResult>
    {
        private readonly WidgetsSettings _widgetSettings;
        private readonly ICatalogPipeline _catalogPipeline;

        public GetAlsoPurchasedProducts(WidgetsSettings widgetSettings, ICatalogPipeline catalogPipeline)
        {
            _widgetSettings = widgetSettings;
            _catalogPipeline = catalogPipeline;
        }

        /// <summary>
        /// An order of 700 places this after GetProduct's 500, which sets the ProductDto written to
        /// here.
        /// </summary>
        public override int Order => 700;

        public override GetProductResult Execute(IUnitOfWork unitOfWork, GetProductParameter parameter, GetProductResult result)
        {
            if (!parameter.GetAlsoPurchasedProducts)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Unlike AddToRecentlyViewed, which skips silently when its setting is off, a disabled
            // feature here makes an explicit request fail with an invalid-configuration message.
            if (!_widgetSettings.EnableDynamicRecommendations)
            {
                return CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.InvalidConfiguration);
            }

            // The pipeline takes a list of product ids, so the one requested id is wrapped in a
            // one-element list.
            var getAlsoPurchasedProductsResult = _catalogPipeline.GetAlsoPurchasedProducts(new GetAlsoPurchasedProductsParameter
            {
                ProductIds = new List<Guid> { parameter.ProductId },
                MaxResults = parameter.AlsoPurchasedMaxResults
            });

            if (getAlsoPurchasedProductsResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, getAlsoPurchasedProductsResult.SubCode, getAlsoPurchasedProductsResult.Message);
            }

            // The recommendations go onto result.ProductDto, so this depends on an earlier step
            // having set that DTO.
            result.ProductDto.AlsoPurchasedProducts = getAlsoPurchasedProductsResult.AlsoPurchasedProducts;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
