/*
 * Prices an order line through the core pricing pipeline when the buyer's price is not accepted
 * and the product is not the not-on-file placeholder. It builds one pricing request, keyed by a
 * fresh GUID, from the order's bill-to, ship-to, currency and default warehouse plus the line's
 * product, quantity and unit of measure. It then copies the first returned price onto the result.
 * A positive submitted price that differs from the service's regular price is recorded on the
 * order line, and an info message is logged. A failed pricing call or an empty response becomes an
 * error result.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetItemOutPricing
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Context.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Enums;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class GetPricingFromService : IPipe<GetItemOutPricingParameter, GetItemOutPricingResult>
    {
        private readonly IWarehouseProvider warehouseProvider;
        private readonly IPricingPipeline pricingPipeline;
        private readonly PricingSettings pricingSettings;

        public GetPricingFromService(IWarehouseProvider warehouseProvider, IPricingPipeline pricingPipeline, PricingSettings pricingSettings)
        {
            this.warehouseProvider = warehouseProvider;
            this.pricingPipeline = pricingPipeline;
            this.pricingSettings = pricingSettings;
        }

        public int Order => 300;

        public GetItemOutPricingResult Execute(IUnitOfWork unitOfWork, GetItemOutPricingParameter parameter, GetItemOutPricingResult result)
        {
            // These are the cases GetPricingFromItemOut handles, so the two pipes never both set
            // ProductPriceDto.
            if (result.AcceptPriceProvided || result.IsNotOnFileProductName)
            {
                return result;
            }

            // The warehouse depends on the bill-to and ship-to, so both must already be on the
            // order. A null name is passed on when no default warehouse is found.
            var warehouseName = this.GetWarehouseName(unitOfWork, parameter.CustomerOrder);
            // The GUID key only labels the single request. The response is read by taking its
            // first entry, not by key. Real-time pricing is asked for only when the pricing
            // service setting equals RealTime, ignoring case.
            var getProductPricingParameter = new GetProductPricingParameter(true)
            {
                PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>
                {
                    {
                        Guid.NewGuid(),
                        new(parameter.OrderLine.ProductId)
                        {
                            BillToId = parameter.CustomerOrder.Customer.Id,
                            ShipToId = parameter.CustomerOrder.ShipTo.Id,
                            Product = parameter.OrderLine.Product,
                            Warehouse = warehouseName,
                            CurrencyCode = parameter.CustomerOrder.Currency.CurrencyCode,
                            QtyOrdered = parameter.OrderLine.QtyOrdered,
                            UnitOfMeasure = parameter.OrderLine.UnitOfMeasure,
                        }
                    },
                },
                PerformRealTimePricing = this.pricingSettings.Service.EqualsIgnoreCase("RealTime"),
            };

            var getProductPricingResult = this.pricingPipeline.GetProductPricing(getProductPricingParameter);
            // A failed pricing call ends the pipe with the pricing pipeline's own message.
            if (getProductPricingResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<GetItemOutPricingResult>(result, Core.Services.SubCode.Exception, getProductPricingResult.Message);
            }

            // An empty response counts as an error. This also keeps the First() calls below from
            // throwing.
            if (!getProductPricingResult.ProductPriceDtos.Any())
            {
                return PipelineHelper.CreateErrorPipelineResult<GetItemOutPricingResult>(result, Core.Services.SubCode.Exception, "No pricing results returned from pricing service.");
            }

            // Keeps the buyer's price for reference when it differs. For example, 9.00 submitted
            // against a service price of 10.00 stores "9.00" under Unit Price Submitted. A zero or
            // negative submitted price is never stored. Invariant culture keeps the decimal point
            // fixed.
            if (result.ItemOutUnitPrice != getProductPricingResult.ProductPriceDtos.First().Value.UnitRegularPrice && result.ItemOutUnitPrice > decimal.Zero)
            {
                parameter.OrderLine.SetProperty("Unit Price Submitted", result.ItemOutUnitPrice.ToString(CultureInfo.InvariantCulture));
            }

            // List, regular and net prices all come from the first returned entry. The submitted
            // price does not affect them.
            result.ProductPriceDto = new()
            {
                UnitListPrice = getProductPricingResult.ProductPriceDtos.First().Value.UnitListPrice,
                UnitRegularPrice = getProductPricingResult.ProductPriceDtos.First().Value.UnitRegularPrice,
                UnitNetPrice = getProductPricingResult.ProductPriceDtos.First().Value.UnitNetPrice,
            };

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(
                new()
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Using price from pricing service.",
                });
            return result;
        }

        /// <summary>
        /// Asks the warehouse provider for the default warehouse of the order's bill-to and ship-to
        /// and returns its name, or null when the provider returns none.
        /// </summary>
        private string GetWarehouseName(IUnitOfWork unitOfWork, CustomerOrder customerOrder)
        {
            var getDefaultWarehouseParameter = new GetDefaultWarehouseParameter(unitOfWork, customerOrder.Customer, customerOrder.ShipTo);
            return this.warehouseProvider.GetDefaultWarehouse(getDefaultWarehouseParameter)?.Name;
        }
    }
}
