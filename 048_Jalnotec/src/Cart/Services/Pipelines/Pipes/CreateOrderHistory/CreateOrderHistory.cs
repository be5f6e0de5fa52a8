/*
 * Builds the order history header from a customer order as pipe 200 of the order-history pipeline.
 * The object mapper copies matching fields first, and the assignments that follow override the
 * fields that need fallbacks, lookups or utility totals. The header is inserted and saved right
 * away, before the later pipes run. It is then placed on result.OrderHistory, which the
 * custom-property, tax, line and promotion pipes (300 to 600) all read or fill. The promotions
 * pipe also reads its Id.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Pipelines.Common;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistory
{
    public sealed class CreateOrderHistory : IPipe<CreateOrderHistoryParameter, CreateOrderHistoryResult>
    {
        private readonly IObjectToObjectMapper _objectToObjectMapper;
        private readonly ICustomerOrderUtilities _customerOrderUtilities;
        private readonly SystemGeneralSettings _systemGeneralSettings;

        public CreateOrderHistory(
            IObjectToObjectMapper objectToObjectMapper,
            ICustomerOrderUtilities customerOrderUtilities,
            SystemGeneralSettings systemGeneralSettings
        )
        {
            _objectToObjectMapper = objectToObjectMapper;
            _customerOrderUtilities = customerOrderUtilities;
            _systemGeneralSettings = systemGeneralSettings;
        }

        public int Order => 200;

        public CreateOrderHistoryResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryParameter parameter, CreateOrderHistoryResult result)
        {
            var customerOrder = parameter.CustomerOrder;

            var orderHistory = _objectToObjectMapper.Map<CustomerOrder, OrderHistory>(customerOrder);

            // The date is today in the configured system time zone, not in UTC. For example, 02:00
            // UTC at UTC-5 converts to 21:00 the day before, so the previous day's date is stored;
            // .Date drops the time part.
            orderHistory.OrderDate = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, _systemGeneralSettings.GetTimeZone()).Date;
            orderHistory.Terms = customerOrder.TermsCode;
            orderHistory.WebOrderNumber = customerOrder.OrderNumber;
            orderHistory.Salesperson = customerOrder.Salesperson != null ? customerOrder.Salesperson.Name : string.Empty;
            // Prefers the ERP ship code, falls back to the plain ship code, and uses empty when
            // both are blank or ShipVia is null.
            orderHistory.ShipCode = string.IsNullOrEmpty(customerOrder.ShipVia?.ErpShipCode)
                ? string.IsNullOrEmpty(customerOrder.ShipVia?.ShipCode) ? string.Empty : customerOrder.ShipVia.ShipCode
                : customerOrder.ShipVia.ErpShipCode;
            orderHistory.CurrencyCode = customerOrder.Currency != null ? customerOrder.Currency.CurrencyCode : string.Empty;
            // Takes the first status mapping flagged IsDefault; with no such mapping the status is
            // empty rather than null.
            orderHistory.Status = unitOfWork.GetRepository<OrderStatusMapping>().GetTable().FirstOrDefault(o => o.IsDefault)?.ErpOrderStatus ?? string.Empty;
            // A pickup order with no delivery date falls back to its requested pickup date.
            orderHistory.RequestedDeliveryDate = customerOrder.RequestedDeliveryDate ?? customerOrder.RequestedPickupDate;
            orderHistory.ProductTotal = _customerOrderUtilities.GetProductTotal(customerOrder);
            orderHistory.OrderDiscountAmount = _customerOrderUtilities.GetPromotionOrderDiscountTotal(customerOrder);
            orderHistory.ProductDiscountAmount = _customerOrderUtilities.GetProductDiscountAmount(customerOrder);
            // Stores shipping net of promotion shipping discounts: a 15.00 charge with a 5.00
            // shipping discount gives 10.00.
            orderHistory.ShippingCharges = customerOrder.ShippingCharges - _customerOrderUtilities.GetPromotionShippingDiscountTotal(customerOrder);

            unitOfWork.GetRepository<OrderHistory>().Insert(orderHistory);
            // Saved here, before pipes 300 to 600 add taxes, lines and promotions to this header.
            unitOfWork.Save();

            result.OrderHistory = orderHistory;

            return result;
        }
    }
}
