/*
 * Fills a GetOrderResult for an order history that has been looked up. It copies website
 * configuration flags onto the result, can pair each order line with its catalog product by ERP
 * number, and can attach the order's shipments. Each service is lazy, so it is resolved only in
 * the branch that uses it. A null order, or a failed shipment lookup, produces an error result
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Order.Services.Handlers
{
    using Core.Services.Handlers;
    using JalnoTec.Library;

    public abstract class OrderHandlerBase<TIn, TOut> : HandlerBase<TIn, TOut>
    {
        /// <summary>
        /// Lazy, so the product service is created only when the Value of this field is first read,
        /// which happens when order lines are requested.
        /// </summary>
        protected readonly Lazy<IProductService> ProductService;
        protected readonly Lazy<IShipmentService> ShipmentService;

        protected OrderHandlerBase(Lazy<IProductService> productService, Lazy<IShipmentService> shipmentService)
        {
            this.ProductService = productService;
            this.ShipmentService = shipmentService;
        }

        protected virtual GetOrderResult PopulateGetOrderResult(OrderHistory orderHistory, GetOrderParameter parameter, GetOrderResult result, IUnitOfWork unitOfWork)
        {
            if (orderHistory == null)
            {
                // A null order history returns a NotFound error straight away, before any flag or
                // line is written to the result.
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "OrderHistory"));
            }

            result.OrderHistory = orderHistory;
            result.MicroSite = CurrentContext.MicroSite;
            result.CanReorderItems = unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("Reorder_Enable");
            // RMA is allowed only when the site setting is on and the status is exactly
            // "Complete". The == comparison is case-sensitive, so a status of "complete" gives
            // false.
            result.AllowRma = unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("RMA_Enabled") && orderHistory.Status == "Complete";
            result.ShowCostCode = unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("ShowCostCode");
            result.ShowPoNumber = unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("ShowPONumber");
            result.ShowTermsCode = unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("ShowTermsCode");
            result.ShowErpOrderNumber = unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("OrderHistory_ShowErpOrderNumber");
            // Takes the child codes of the RmaReasonCode entry, sorts them by Name, but lists
            // their Description values.
            result.ReturnReasons = unitOfWork.GetRepository<MiscellaneousCode>().GetByNaturalKey(null, "RmaReasonCode").MiscellaneousCodes.OrderBy(m => m.Name).Select(m => m.Description).ToList();

            if (parameter.GetOrderLines)
            {
                var products = this.GetProductDtos(orderHistory.OrderHistoryLines);
                foreach (var product in products)
                {
                    result.GetOrderLineResults.Add(new GetOrderLineResult { OrderHistoryLine = product.Key, ProductDto = product.Value });
                }

                // Lines without a matched product count in neither flag. With no matched products,
                // CanAddToCart is false while CanAddAllToCart is true.
                result.CanAddToCart = result.GetOrderLineResults.Any(x => x.ProductDto != null && x.ProductDto.CanAddToCart);
                result.CanAddAllToCart = !result.GetOrderLineResults.Any(x => x.ProductDto != null && !x.ProductDto.CanAddToCart);
            }

            if (parameter.GetShipments)
            {
                var shipmentResult = this.ShipmentService.Value.GetShipmentCollection(new GetShipmentCollectionParameter(this.CurrentContext) { WebOrderNumber = orderHistory.WebOrderNumber, ErpOrderNumber = orderHistory.ERPOrderNumber });
                // The error passes on the shipment service's own sub code and message. Fields set
                // earlier were already written to this result object.
                if (shipmentResult.ResultCode != Core.Services.ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, shipmentResult.SubCode, shipmentResult.Message);
                }

                result.Shipments = shipmentResult.Shipments;
            }

            return result;
        }

        /// <summary>
        /// Makes a single batch product lookup for all the lines, with prices not requested.
        /// Because Dictionary.Add throws on a duplicate key, the same line instance must not appear
        /// twice in the list.
        /// </summary>
        protected virtual Dictionary<OrderHistoryLine, ProductDto> GetProductDtos(IList<OrderHistoryLine> orderHistoryLines)
        {
            var productMap = new Dictionary<OrderHistoryLine, ProductDto>();

            var productService = this.ProductService.Value;
            // Blank ERP numbers are left out of the request. Those lines then find no match and
            // map to null.
            var productCollectionResult = productService.GetProductCollection(new GetProductCollectionParameter(this.CurrentContext) { ErpNumbers = orderHistoryLines.Where(x => !x.ProductERPNumber.IsBlank()).Select(x => x.ProductERPNumber).ToList(), GetPrices = false });

            foreach (var line in orderHistoryLines)
            {
                // Checked per line rather than before the loop, so a failed lookup still gives
                // every line an entry with a null product.
                if (productCollectionResult.ResultCode != Core.Services.ResultCode.Success || productCollectionResult.ProductDtos == null)
                {
                    productMap.Add(line, null);
                    continue;
                }

                // Matches on ERP number, trimmed and compared without regard to case, so " ab1 "
                // matches "AB1". If several products match, the first one wins.
                var product = productCollectionResult.ProductDtos.FirstOrDefault(x => x.ERPNumber.SafeTrim().EqualsIgnoreCase(line.ProductERPNumber.SafeTrim()));
                productMap.Add(line, product);
            }

            return productMap;
        }
    }
}
