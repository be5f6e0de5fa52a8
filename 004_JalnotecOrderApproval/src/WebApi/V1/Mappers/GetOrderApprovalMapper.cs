/*
 * Builds the service request for one cart under approval and turns the loaded cart into the full
 * cart API model. MapParameter resolves the id text with ToCurrentOrGuid and asks the cart service
 * for cost codes, line results, hidden products, shipping options and restrictions. MapResult
 * layers the service result and then the cart entity onto a single model. It formats the totals in
 * the cart's currency, picks the carrier that matches the cart's ship-via and translates the type
 * and status labels. It hands bill-to, ship-to and cart lines to their own mappers.
 */
namespace Jalnotec.OrderApproval.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.OrderApproval.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Interfaces.Localization;

    public class GetOrderApprovalMapper : IGetOrderApprovalMapper
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IGetBillToMapper GetBillToMapper;
        protected readonly IGetCartLineCollectionMapper GetCartLineCollectionMapper;
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly ITranslationLocalizer TranslationLocalizer;

        public GetOrderApprovalMapper(ICurrencyFormatProvider currencyFormatProvider, IGetBillToMapper getBillToMapper, IGetShipToMapper getShipToMapper, IGetCartLineCollectionMapper getCartLineCollectionMapper, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper, ITranslationLocalizer translationLocalizer)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.GetBillToMapper = getBillToMapper;
            this.GetCartLineCollectionMapper = getCartLineCollectionMapper;
            this.GetShipToMapper = getShipToMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
            this.TranslationLocalizer = translationLocalizer;
        }

        public virtual GetCartParameter MapParameter(string cartId, HttpRequestMessage request)
        {
            var serviceParameter = new GetCartParameter
            {
                CartId = cartId.ToCurrentOrGuid(),
                GetCostCodes = true,
                GetCartLineResults = true,
                GetHiddenProducts = true,
                GetShippingOptions = true,
                GetRestrictions = true
            };

            return serviceParameter;
        }

        public virtual CartModel MapResult(GetCartResult serviceResult, HttpRequestMessage request)
        {
            var cart = serviceResult.Cart;
            // The entity is mapped second, so where both sources fill the same member the cart's
            // value is the one left.
            var apiResult = this.ObjectToObjectMapper.Map<GetCartResult, CartModel>(serviceResult);
            this.ObjectToObjectMapper.Map(cart, apiResult);

            // Without a default warehouse the mapped value is kept as is.
            if (cart.DefaultWarehouse != null)
            {
                apiResult.DefaultWarehouse = WarehouseModel.From(cart.DefaultWarehouse);
            }

            // Totals come from the service result, and each display string is formatted in the
            // cart's own currency rather than a site default.
            apiResult.OrderSubTotal = serviceResult.OrderSubTotal;
            apiResult.OrderSubTotalDisplay = this.CurrencyFormatProvider.GetString(apiResult.OrderSubTotal, cart.Currency);
            apiResult.OrderGrandTotal = serviceResult.OrderGrandTotal;
            apiResult.OrderGrandTotalDisplay = this.CurrencyFormatProvider.GetString(apiResult.OrderGrandTotal, cart.Currency);
            apiResult.ShippingAndHandling = serviceResult.ShippingAndHandling;
            apiResult.ShippingAndHandlingDisplay = this.CurrencyFormatProvider.GetString(apiResult.ShippingAndHandling, cart.Currency);
            apiResult.TotalTax = serviceResult.TotalTax;
            apiResult.TotalTaxDisplay = this.CurrencyFormatProvider.GetString(apiResult.TotalTax, cart.Currency);

            // Takes the first carrier whose Id equals the ship-via's CarrierId. If there are no
            // carriers, no ship-via or no match, Carrier keeps whatever the mapping set.
            if (apiResult.Carriers != null && cart.ShipVia != null)
            {
                foreach (var carrier in apiResult.Carriers)
                {
                    if (carrier.Id == cart.ShipVia.CarrierId)
                    {
                        apiResult.Carrier = carrier;
                        break;
                    }
                }
            }

            apiResult.TypeDisplay = this.TranslationLocalizer.TranslateLabel(cart.Type);
            apiResult.StatusDisplay = this.TranslationLocalizer.TranslateLabel(cart.Status);
            // Only the date part of each requested date is kept, and a missing date stays null.
            apiResult.RequestedDeliveryDateDisplay = serviceResult.RequestedDeliveryDate?.Date;
            apiResult.RequestedPickupDateDisplay = serviceResult.RequestedPickupDate?.Date;
            apiResult.InitiatedByUserName = cart.InitiatedByUserProfile?.UserName;
            // For example, sequence "001" with full name "Main Dock" gives "001 Main Dock", and an
            // empty sequence trims to "Main Dock"; with no ship-to the label is empty.
            apiResult.ShipToLabel = cart.ShipTo == null ? string.Empty : $"{cart.ShipTo.CustomerSequence} {cart.ShipTo.FullName()}".Trim();
            // Bill-to and ship-to are only mapped when the service filled those sub-results.
            if (serviceResult.GetBillToResult != null)
            {
                apiResult.BillTo = this.GetBillToMapper.MapResult(serviceResult.GetBillToResult, request);
            }

            if (serviceResult.GetShipToResult != null)
            {
                apiResult.ShipTo = this.GetShipToMapper.MapResult(serviceResult.GetShipToResult, request);
            }

            // These links point at the general cart routes by cart id, not at the approval route.
            apiResult.Uri = this.UrlHelper.Link("CartV1", new { id = apiResult.Id }, request);
            apiResult.CartLinesUri = this.UrlHelper.Link("CartLinesV1", new { id = apiResult.Id }, request);

            // Wraps the cart result and its line results so the line mapper sees the same cart
            // context; a null mapper result leaves CartLines null.
            var getCartLineCollectionResult = new GetCartLineCollectionResult
            {
                GetCartResult = serviceResult,
                GetCartLineResults = serviceResult.CartLineResults
            };
            apiResult.CartLines = this.GetCartLineCollectionMapper.MapResult(getCartLineCollectionResult, request)?.CartLines;
            return apiResult;
        }
    }
}
