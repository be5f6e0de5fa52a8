/*
 * Turns a get-order HTTP request into a service parameter and turns the service result back into
 * an API order model. MapParameter reads the comma-separated "expand" query value to choose which
 * related data the service loads (order lines, shipments, shipment package lines, VMI details) and
 * passes on the STEmail and STPostalCode query values. MapResult reads the same expand value
 * again, so VMI fields are filled only when "vmidetails" was asked for. It then copies the order
 * history, formats money amounts with the result's currency, and builds the order lines,
 * promotions, shipment packages and taxes. The two methods keep no state between calls; the
 * request is the only link between them.
 */
using System;
using Jalnotec.Core.WebApi.Extensions;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    public class GetOrderMapper : IGetOrderMapper
    {
        /// <summary>
        /// Injected once through the constructor and never reassigned; protected so subclasses that
        /// override the virtual methods can use the same services.
        /// </summary>
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly ITranslationLocalizer TranslationLocalizer;
        protected readonly IEntityTranslationService EntityTranslationService;

        public GetOrderMapper(
            ICurrencyFormatProvider currencyFormatProvider,
            IUrlHelper urlHelper,
            IObjectToObjectMapper objectToObjectMapper,
            ITranslationLocalizer translationLocalizer,
            IEntityTranslationService entityTranslationService)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
            this.TranslationLocalizer = translationLocalizer;
            this.EntityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Throws ArgumentNullException when orderNumber is blank, before the request is read.
        /// </summary>
        public virtual GetOrderParameter MapParameter(string orderNumber, HttpRequestMessage request)
        {
            if (orderNumber.IsBlank())
            {
                throw new ArgumentNullException(nameof(orderNumber));
            }

            // A missing expand value becomes an empty string, so it takes the same path as an
            // empty one.
            var expand = request.GetQueryString("expand") ?? string.Empty;
            if (!expand.IsBlank())
            {
                // The value is lowercased and split on commas with no trimming, so
                // "OrderLines,Shipments" matches but an entry with a space after the comma does
                // not.
                var expandValues = expand.ToLower().Split(',');
                // "shipments/shipmentpackagelines" sets GetShipmentPackageLines and also
                // GetShipments. For example, expand=orderlines,shipments/shipmentpackagelines sets
                // GetOrderLines, GetShipments and GetShipmentPackageLines, and leaves
                // GetVmiDetails false.
                return new GetOrderParameter(orderNumber)
                {
                    GetOrderLines = expandValues.Contains("orderlines"),
                    GetShipments = expandValues.Contains("shipments") || expandValues.Contains("shipments/shipmentpackagelines"),
                    GetShipmentPackageLines = expandValues.Contains("shipments/shipmentpackagelines"),
                    STEmail = request.GetQueryString("STEmail"),
                    STPostalCode = request.GetQueryString("STPostalCode"),
                    GetVmiDetails = expandValues.Contains("vmidetails"),
                };
            }

            // Without expand, only the order number and ship-to filters are set, and every expand
            // flag keeps the value GetOrderParameter starts with.
            return new GetOrderParameter(orderNumber)
            {
                STEmail = request.GetQueryString("STEmail"),
                STPostalCode = request.GetQueryString("STPostalCode"),
            };
        }

        /// <summary>
        /// Throws when serviceResult is null, but returns null instead of a model when the result
        /// holds no OrderHistory. Unlike MapParameter, it accepts a null request.
        /// </summary>
        public virtual OrderModel MapResult(GetOrderResult serviceResult, HttpRequestMessage request)
        {
            if (serviceResult == null)
            {
                throw new ArgumentNullException(nameof(serviceResult));
            }

            if (serviceResult.OrderHistory == null)
            {
                return null;
            }

            // The same case-insensitive comma split as MapParameter decides whether the VMI
            // location and bin fields below are filled or left null.
            var expand = request?.GetQueryString("expand") ?? string.Empty;
            var expandVmiDetails = !expand.IsBlank() && expand.ToLower().Split(',').Contains("vmidetails");

            // The mapped OrderHistory is the base, and the lines below overwrite or add fields on
            // it.
            var apiOrder = ObjectToObjectMapper.Map<OrderHistory, OrderModel>(serviceResult.OrderHistory);
            apiOrder.CanAddToCart = serviceResult.CanAddToCart;
            apiOrder.CanAddAllToCart = serviceResult.CanAddAllToCart;
            apiOrder.Properties = serviceResult.Properties;

            var currency = serviceResult.Currency;
            apiOrder.CurrencySymbol = currency?.CurrencySymbol;
            apiOrder.OrderDiscountAmountDisplay = CurrencyFormatProvider.GetString(apiOrder.OrderDiscountAmount, currency);
            apiOrder.ProductDiscountAmountDisplay = CurrencyFormatProvider.GetString(apiOrder.ProductDiscountAmount, currency);
            apiOrder.OrderGrandTotalDisplay = CurrencyFormatProvider.GetString(apiOrder.OrderTotal, currency);
            // The subtotal is derived before its display string is formatted. For example,
            // ProductTotal 100 and ProductDiscountAmount 15 give OrderSubTotal 85.
            apiOrder.OrderSubTotal = apiOrder.ProductTotal - apiOrder.ProductDiscountAmount;
            apiOrder.OrderSubTotalDisplay = CurrencyFormatProvider.GetString(apiOrder.OrderSubTotal, currency);
            apiOrder.OtherChargesDisplay = CurrencyFormatProvider.GetString(apiOrder.OtherCharges, currency);
            apiOrder.ProductTotalDisplay = CurrencyFormatProvider.GetString(apiOrder.ProductTotal, currency);
            apiOrder.ShippingChargesDisplay = CurrencyFormatProvider.GetString(apiOrder.ShippingCharges, currency);
            apiOrder.HandlingChargesDisplay = CurrencyFormatProvider.GetString(apiOrder.HandlingCharges, currency);
            // Shipping and handling are summed before formatting. For example, 10 and 2.50 display
            // as one amount of 12.50.
            apiOrder.ShippingAndHandlingDisplay = CurrencyFormatProvider.GetString(apiOrder.ShippingCharges + apiOrder.HandlingCharges, currency);
            apiOrder.TotalTaxDisplay = CurrencyFormatProvider.GetString(apiOrder.TaxAmount, currency);
            apiOrder.ShowTaxAndShipping = serviceResult.ShowTaxAndShipping;
            // Keeps only the date part of the requested delivery date.
            apiOrder.RequestedDeliveryDateDisplay = serviceResult.OrderHistory.RequestedDeliveryDate?.Date;
            apiOrder.ShipViaDescription = serviceResult.ShipViaDescription;
            // A configured status mapping supplies the display name; without one, the raw status
            // is passed through the label translator.
            apiOrder.StatusDisplay = serviceResult.OrderStatusMapping == null ? TranslationLocalizer.TranslateLabel(apiOrder.Status) : ObjectToObjectMapper.Map<OrderStatusMapping, OrderStatusMappingModel>(serviceResult.OrderStatusMapping).DisplayName;
            apiOrder.VmiLocationName = expandVmiDetails ? serviceResult.OrderHistory.VmiLocation?.Name : null;

            // The web order number is preferred as the link id and the ERP number is the fallback.
            // For example, a blank WebOrderNumber with ErpOrderNumber "E100" links with id "E100".
            var routeDataId = apiOrder.WebOrderNumber.IsBlank() ? apiOrder.ErpOrderNumber : apiOrder.WebOrderNumber;
            // Without a request there is nothing to build a link from, so Uri is set to an empty
            // string.
            apiOrder.Uri = request == null ? string.Empty : this.UrlHelper.Link("OrderV1", new { id = routeDataId }, request);

            // For each line, the product data, when present, is mapped into a fresh model first,
            // and the order history line is mapped onto the same model after it.
            foreach (var serviceOrderLine in serviceResult.GetOrderLineResults)
            {
                var orderLineModel = new OrderLineModel();
                if (serviceOrderLine.ProductDto != null)
                {
                    this.ObjectToObjectMapper.Map(serviceOrderLine.ProductDto, orderLineModel);
                    orderLineModel.ProductUri = serviceOrderLine.ProductDto.ProductDetailUrl;
                    orderLineModel.IsActiveProduct = serviceOrderLine.ProductDto.IsActive;
                }

                this.ObjectToObjectMapper.Map(serviceOrderLine.OrderHistoryLine, orderLineModel);

                // Both fields are cleared first so that mapped values do not remain when the
                // product has no matching unit of measure.
                orderLineModel.UnitOfMeasureDisplay = null;
                orderLineModel.UnitOfMeasureDescription = null;
                // Takes the first product unit of measure equal to the line's unit. This is null
                // when there is no product, no unit list or no match.
                var productUnitOfMeasure = serviceOrderLine.ProductDto?.ProductUnitOfMeasures?.FirstOrDefault(x => x.UnitOfMeasure == orderLineModel.UnitOfMeasure);
                if (productUnitOfMeasure != null)
                {
                    orderLineModel.UnitOfMeasureDisplay = productUnitOfMeasure.UnitOfMeasureDisplay;
                    orderLineModel.UnitOfMeasureDescription = productUnitOfMeasure.Description;
                }

                orderLineModel.SectionOptions = serviceOrderLine.SectionOptions;
                orderLineModel.TotalRegularPriceDisplay = CurrencyFormatProvider.GetString(orderLineModel.TotalRegularPrice, currency);
                orderLineModel.UnitDiscountAmountDisplay = CurrencyFormatProvider.GetString(orderLineModel.UnitDiscountAmount, currency);
                orderLineModel.TotalDiscountAmountDisplay = CurrencyFormatProvider.GetString(orderLineModel.TotalDiscountAmount, currency);

                // The extended price is unit net price times quantity ordered, rounded as
                // currency. For example, 2.50 × 4 gives 10.00.
                orderLineModel.ExtendedUnitNetPrice = NumberHelper.RoundCurrency(orderLineModel.UnitNetPrice * orderLineModel.QtyOrdered);
                orderLineModel.ExtendedUnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(orderLineModel.ExtendedUnitNetPrice, currency);

                orderLineModel.UnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(orderLineModel.UnitNetPrice, currency);
                orderLineModel.UnitListPriceDisplay = CurrencyFormatProvider.GetString(orderLineModel.UnitListPrice, currency);
                orderLineModel.UnitRegularPriceDisplay = CurrencyFormatProvider.GetString(orderLineModel.UnitRegularPrice, currency);
                orderLineModel.UnitCostDisplay = CurrencyFormatProvider.GetString(orderLineModel.UnitCost, currency);
                orderLineModel.OrderLineOtherChargesDisplay = CurrencyFormatProvider.GetString(orderLineModel.OrderLineOtherCharges, currency);
                // Rewrites the image path to a CDN link when the CDN is enabled.
                orderLineModel.MediumImagePath = UrlHelper.CreateCdnLinkIfCdnIsEnabled(orderLineModel.MediumImagePath);
                orderLineModel.NetPriceWithVatDisplay = CurrencyFormatProvider.GetString(orderLineModel.NetPriceWithVat, currency);
                orderLineModel.UnitPriceWithVatDisplay = CurrencyFormatProvider.GetString(orderLineModel.UnitPriceWithVat, currency);
                // The three VMI bin fields are filled only when vmidetails was expanded.
                // IsActiveVmiBin is false when the line has no bin.
                orderLineModel.VmiBinNumber = expandVmiDetails ? serviceOrderLine.OrderHistoryLine?.VmiBin?.BinNumber : null;
                orderLineModel.VmiBinId = expandVmiDetails ? serviceOrderLine.OrderHistoryLine?.VmiBin?.Id.ToString() : null;
                orderLineModel.IsActiveVmiBin = expandVmiDetails ? serviceOrderLine.OrderHistoryLine?.VmiBin != null && serviceOrderLine.OrderHistoryLine.VmiBin.IsActive : false;
                // This runs after the unit-of-measure lookup, so the returned unit stays the line's
                // own unit, matching the display text and description, whether or not VMI is expanded.
                orderLineModel.UnitOfMeasure = serviceOrderLine.OrderHistoryLine?.UnitOfMeasure;
                // Line properties come straight from the service line result.
                orderLineModel.Properties = serviceOrderLine.Properties;

                apiOrder.OrderLines.Add(orderLineModel);
            }

            // Each promotion shows its translated DisplayMessage, or its translated Name when
            // DisplayMessage is blank. A null Amount stays null in Amount but is formatted as zero
            // in AmountDisplay.
            foreach (var orderHistoryPromotion in serviceResult.OrderHistory.OrderHistoryPromotions)
            {
                OrderPromotionModel orderPromoModel = new OrderPromotionModel()
                {
                    Id = orderHistoryPromotion.Id.ToString(),
                    Name = !orderHistoryPromotion.Promotion.DisplayMessage.IsBlank() ?
                                EntityTranslationService.TranslateProperty<Promotion>(orderHistoryPromotion.Promotion, o => o.DisplayMessage)
                                : EntityTranslationService.TranslateProperty<Promotion>(orderHistoryPromotion.Promotion, o => o.Name),
                    Amount = orderHistoryPromotion.Amount,
                    AmountDisplay = CurrencyFormatProvider.GetString(orderHistoryPromotion.Amount.GetValueOrDefault(), currency),
                    OrderHistoryLineId = orderHistoryPromotion.OrderHistoryLineId,
                    PromotionResultType = orderHistoryPromotion.PromotionResult?.PromotionResultType
                };

                apiOrder.OrderPromotions.Add(orderPromoModel);
            }

            // Packages from all shipments are flattened into one list with the latest ShipmentDate
            // first. When Shipments is null, ShipmentPackages is left as mapped.
            if (serviceResult.Shipments != null)
            {
                apiOrder.ShipmentPackages = serviceResult.Shipments
                    .SelectMany(s => s.ShipmentPackages)
                    .OrderByDescending(s => s.ShipmentDate)
                    .ToList();
            }

            // Return reasons replace the mapped value only when the service supplied some.
            if (serviceResult.ReturnReasons != null)
            {
                apiOrder.ReturnReasons = serviceResult.ReturnReasons;
            }

            // The taxes come from the OrderHistory mapping. Each tax code and description is
            // translated in place, and the amount is formatted.
            foreach (var orderHistoryTax in apiOrder.OrderHistoryTaxes)
            {
                orderHistoryTax.TaxCode = TranslationLocalizer.TranslateLabel(orderHistoryTax.TaxCode);
                orderHistoryTax.TaxDescription = TranslationLocalizer.TranslateLabel(orderHistoryTax.TaxDescription);
                orderHistoryTax.TaxAmountDisplay = CurrencyFormatProvider.GetString(orderHistoryTax.TaxAmount, currency);
            }

            return apiOrder;
        }
    }
}
