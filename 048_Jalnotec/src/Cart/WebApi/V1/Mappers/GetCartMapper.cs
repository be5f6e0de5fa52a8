/*
 * Translates cart HTTP requests into a service parameter, and the service's cart result back into
 * the API model returned to clients. MapParameter reads query-string switches, chiefly a
 * comma-separated expand list, to decide which optional parts the service should compute or load.
 * MapResult starts from two object-to-object mappings and then overwrites and adds fields:
 * currency-formatted totals, translated labels, nested bill-to, ship-to and cart-line models from
 * the injected mappers, and links. The links are built from model.Id after it may have been
 * swapped for the route value, so the steps in MapResult must keep their order.
 */
namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using System;
    using Jalnotec.Core.WebApi.Extensions;
    using System.Linq;
    using System.Net.Http;

    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

    public class GetCartMapper : IGetCartMapper, IDependency
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IGetBillToMapper GetBillToMapper;
        protected readonly IGetCartLineCollectionMapper GetCartLineCollectionMapper;
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IRouteDataProvider RouteDataProvider;
        protected readonly ITranslationLocalizer TranslationLocalizer;
        protected readonly IUrlHelper UrlHelper;
        public GetCartMapper(
            ICurrencyFormatProvider currencyFormatProvider,
            IGetBillToMapper getBillToMapper,
            IGetShipToMapper getShipToMapper,
            IGetCartLineCollectionMapper getCartLineCollectionMapper,
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper,
            IRouteDataProvider routeDataProvider,
            ITranslationLocalizer translationLocalizer)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.GetBillToMapper = getBillToMapper;
            this.GetCartLineCollectionMapper = getCartLineCollectionMapper;
            this.GetShipToMapper = getShipToMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.RouteDataProvider = routeDataProvider;
            this.TranslationLocalizer = translationLocalizer;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// A missing or unparsable number or boolean falls back to 0 or false, because TryParse
        /// leaves its out variable at the default on failure. For example,
        /// AlsoPurchasedMaxResults=abc yields 0.
        /// </summary>
        public virtual Services.Parameters.GetCartParameter MapParameter(string cartId, HttpRequestMessage request)
        {
            int.TryParse(request.GetQueryString("AlsoPurchasedMaxResults"), out var alsoPurchasedMaxResults);
            bool.TryParse(request.GetQueryString("ForceRecalculation"), out var forceRecalculation);
            bool.TryParse(request.GetQueryString("AllowInvalidAddress"), out var allowInvalidAddress);
            // If expand is missing, the array is empty and every flag below is false. Values are
            // lower-cased and then split on commas without trimming, so expand=Tax,CartLines sets
            // CalculateTax and GetCartLineResults, while an entry with a surrounding space matches
            // nothing.
            var expand = request.GetQueryString("expand")?.ToLower().Split(',') ?? Array.Empty<string>();

            return new Services.Parameters.GetCartParameter
            {
                CartId = cartId.ToCurrentOrGuid(),
                CalculateShipping = expand.Contains("shipping"),
                CalculateTax = expand.Contains("tax"),
                AllowInvalidAddress = allowInvalidAddress,
                GetCostCodes = expand.Contains("costcodes"),
                GetShippingOptions = expand.Contains("carriers"),
                GetPaymentOptions = expand.Contains("paymentoptions"),
                GetShipTos = expand.Contains("shiptos"),
                GetValidation = expand.Contains("validation"),
                GetCartLineResults = expand.Contains("cartlines"),
                GetRestrictions = expand.Contains("restrictions"),
                GetCreditCardBillingAddress = expand.Contains("creditcardbillingaddress"),
                GetWarehouses = expand.Contains("warehouses"),
                ForceRecalculation = forceRecalculation,
                GetAlsoPurchasedProducts = expand.Contains("alsopurchased"),
                AlsoPurchasedMaxResults = alsoPurchasedMaxResults,
                GetHiddenProducts = expand.Contains("hiddenproducts"),
            };
        }

        /// <summary>
        /// Builds the API model in layers: mapped fields first, then explicit assignments that
        /// override them, then nested mappers and links, which depend on the final Id.
        /// </summary>
        public virtual CartModel MapResult(Services.Results.GetCartResult serviceResult, HttpRequestMessage request)
        {
            var cart = serviceResult.Cart;

            // The service result is mapped into a new model, and the cart is then mapped onto that
            // same instance. Every explicit assignment below runs after both mappings, so it wins
            // over anything they set.
            var model = this.ObjectToObjectMapper.Map<Services.Results.GetCartResult, CartModel>(serviceResult);
            this.ObjectToObjectMapper.Map(cart, model);

            if (cart.ShipVia != null)
            {
                // Picks the carrier whose id matches the cart's ship-via carrier; if none matches,
                // Carrier becomes null.
                model.Carrier = serviceResult.Carriers.FirstOrDefault(o => o.Id == cart.ShipVia.CarrierId);
            }

            if (cart.DefaultWarehouse != null)
            {
                model.DefaultWarehouse = WarehouseModel.From(cart.DefaultWarehouse);
            }

            // A missing salesperson or initiating user profile gives an empty string rather than
            // null.
            model.SalespersonName = cart.Salesperson?.Name ?? string.Empty;
            model.InitiatedByUserName = cart.InitiatedByUserProfile?.UserName ?? string.Empty;

            model.OrderSubTotal = serviceResult.OrderSubTotal;
            model.OrderSubTotalDisplay = this.CurrencyFormatProvider.GetString(model.OrderSubTotal, cart.Currency);

            model.OrderSubTotalWithOutProductDiscounts = serviceResult.OrderSubTotalWithOutProductDiscounts;
            model.OrderSubTotalWithOutProductDiscountsDisplay = this.CurrencyFormatProvider.GetString(model.OrderSubTotalWithOutProductDiscounts, cart.Currency);

            model.OrderGrandTotal = serviceResult.OrderGrandTotal;
            model.OrderGrandTotalDisplay = this.CurrencyFormatProvider.GetString(model.OrderGrandTotal, cart.Currency);

            model.ShippingAndHandling = serviceResult.ShippingAndHandling;
            model.ShippingAndHandlingDisplay = this.CurrencyFormatProvider.GetString(model.ShippingAndHandling, cart.Currency);

            model.TotalTax = serviceResult.TotalTax;
            // Until the cart reports its tax as calculated, the display shows the translated TBD
            // label instead of a formatted amount, while TotalTax still carries the raw value.
            model.TotalTaxDisplay = cart.TaxCalculated
                ? this.CurrencyFormatProvider.GetString(model.TotalTax, cart.Currency)
                : this.TranslationLocalizer.TranslateLabel("TBD");

            model.TypeDisplay = this.TranslationLocalizer.TranslateLabel(cart.Type);
            model.StatusDisplay = this.TranslationLocalizer.TranslateLabel(cart.Status);

            model.CurrencySymbol = serviceResult.CurrencySymbol;
            model.RequestedDeliveryDate = serviceResult.RequestedDeliveryDate?.ToString();
            model.RequestedDeliveryDateDisplay = serviceResult.RequestedDeliveryDate?.Date;
            model.RequestedPickupDate = serviceResult.RequestedPickupDate?.ToString();
            model.RequestedPickupDateDisplay = serviceResult.RequestedPickupDate?.Date;
            // TrackId is captured before the next step may replace Id, so it keeps the mapped cart
            // id.
            model.TrackId = model.Id;

            // For a cart still in Cart status (compared case-insensitively), Id echoes the cartid
            // route value the caller used. The Uri and CartLinesUri links below are then built
            // from that value; for any other status they use the mapped id.
            if (cart.Status.EqualsIgnoreCase("Cart"))
            {
                model.Id = this.RouteDataProvider.GetRouteValue(request, "cartid");
            }

            if (serviceResult.GetBillToResult != null)
            {
                model.BillTo = this.GetBillToMapper.MapResult(serviceResult.GetBillToResult, request);
            }

            if (serviceResult.GetShipToResult != null)
            {
                model.ShipTo = this.GetShipToMapper.MapResult(serviceResult.GetShipToResult, request);
                model.ShipToLabel = serviceResult.GetShipToResult.Label;
            }

            // Each tax code and description is treated as a label key and replaced by its
            // translation, and each amount is formatted in the cart's currency.
            foreach (var customerOrderTax in model.CustomerOrderTaxes)
            {
                customerOrderTax.TaxCode = this.TranslationLocalizer.TranslateLabel(customerOrderTax.TaxCode);
                customerOrderTax.TaxDescription = this.TranslationLocalizer.TranslateLabel(customerOrderTax.TaxDescription);
                customerOrderTax.TaxAmountDisplay = this.CurrencyFormatProvider.GetString(customerOrderTax.TaxAmount, cart.Currency);
            }

            model.Uri = this.UrlHelper.Link("CartV1", new { cartId = model.Id }, request);
            model.CartLinesUri = this.UrlHelper.Link("CartLinesV1", new { cartId = model.Id }, request);

            // Cart lines go through the collection mapper, which receives the whole cart result
            // alongside the line results.
            var serviceResultCartLines = new Services.Results.GetCartLineCollectionResult
            {
                GetCartResult = serviceResult,
                GetCartLineResults = serviceResult.CartLineResults
            };

            var apiModelCartLines = this.GetCartLineCollectionMapper.MapResult(serviceResultCartLines, request);
            // If the collection mapper returns null, CartLines keeps whatever the earlier mappings
            // set.
            if (apiModelCartLines != null)
            {
                model.CartLines = apiModelCartLines.CartLines;
            }

            // Each service message is reduced to its Message text.
            model.Messages = serviceResult.Messages.Select(m => m.Message).ToList();

            model.CreditCardBillingAddress = serviceResult.CreditCardBillingAddress;

            return model;
        }
    }
}
