/*
 * Builds the data model for an order confirmation email when a cart update submits the order, as
 * one step in a chain of handlers over UpdateCartParameter and UpdateCartResult. Execute checks
 * the requested status, creates a dynamic ExpandoObject, attaches it to the result, and then calls
 * the private Populate methods in turn. Each of those methods reads one area of the cart's
 * CustomerOrder and adds its own set of property names to the shared model. Money values are
 * usually stored twice: as the raw number and as a Display string formatted in the order's
 * currency. Address text is stripped of HTML tags before it is stored. Both paths through Execute
 * hand control to the next handler.
 */
namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common;
    using Jalnotec.Core.Context.Api;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Order.SystemSettings;

    /// <summary>
    /// The dependency name comes from nameof, so it always matches the class name.
    /// </summary>
    [DependencyName(nameof(PopulateConfirmationEmailModel))]
    public sealed class PopulateConfirmationEmailModel : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICurrencyFormatProvider currencyFormatProvider;
        /// <summary>
        /// Lazy means this service is only resolved on the first .Value, which happens only when
        /// the order has a ship via to translate.
        /// </summary>
        private readonly Lazy<IEntityTranslationService> entityTranslationService;
        /// <summary>
        /// Resolved only when the order has at least one tax line, since only the tax loop reads
        /// .Value.
        /// </summary>
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly ICustomerOrderUtilities customerOrderUtilities;
        private readonly OrderHistorySettings orderHistorySettings;
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public PopulateConfirmationEmailModel(
            ICurrencyFormatProvider currencyFormatProvider,
            Lazy<IEntityTranslationService> entityTranslationService,
            Lazy<ITranslationLocalizer> translationLocalizer,
            IOrderLineUtilities orderLineUtilities,
            ICustomerOrderUtilities customerOrderUtilities,
            OrderHistorySettings orderHistorySettings,
            CatalogGeneralSettings catalogGeneralSettings)
        {
            this.currencyFormatProvider = currencyFormatProvider;
            this.entityTranslationService = entityTranslationService;
            this.translationLocalizer = translationLocalizer;
            this.orderLineUtilities = orderLineUtilities;
            this.customerOrderUtilities = customerOrderUtilities;
            this.orderHistorySettings = orderHistorySettings;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        /// <summary>
        /// The handler's place in the chain. It reads result.GetCartResult.Cart, so it relies on
        /// that result already being filled when it runs.
        /// </summary>
        public override int Order => 3100;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The status match ignores case, so "submitted" also builds the model. Any other
            // status skips this work and leaves ConfirmationEmailModel as it was.
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // An ExpandoObject lets the email template read whatever property names the Populate
            // methods add. It is attached to the result before it is filled, so the result holds
            // the same object that the calls below fill in.
            dynamic confirmationEmailModel = new ExpandoObject();
            result.ConfirmationEmailModel = confirmationEmailModel;

            // Each Populate method writes a different set of keys and reads only the order or the
            // card, never the model, so their order here does not change the result.
            this.PopulateOrderInfo(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateUserInfo(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateBillTo(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateShipTo(result.GetCartResult.Cart, confirmationEmailModel);
            // The card comes from the request parameter, not from the stored order.
            this.PopulateCreditCardBillingAddress(parameter.CreditCard, result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateDeliveryInfo(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulatePromotions(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateShipping(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateTaxes(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateCustomerOrderTaxes(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateTotals(result.GetCartResult.Cart, confirmationEmailModel);
            this.PopulateOrderLines(result.GetCartResult.Cart, confirmationEmailModel);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private void PopulateCreditCardBillingAddress(Core.Plugins.PaymentGateway.Dtos.CreditCardDto creditCard, CustomerOrder customerOrder, dynamic emailModel)
        {
            // With no card, only IsCreditCard is set. The CC keys then do not exist, and reading
            // them through dynamic throws a RuntimeBinderException, so templates must test
            // IsCreditCard first.
            if (creditCard == null)
            {
                emailModel.IsCreditCard = false;
                return;
            }

            emailModel.IsCreditCard = true;

            // When the card does not use the billing address, the card's own address is used.
            // Country and state are copied as abbreviations without tag stripping in both
            // branches.
            if (!creditCard.UseBillingAddress)
            {
                emailModel.CCAddress1 = creditCard.Address1.StripHtmlTags();
                emailModel.CCCity = creditCard.City.StripHtmlTags();
                emailModel.CCPostalCode = creditCard.PostalCode.StripHtmlTags();
                emailModel.CCCountry = creditCard.CountryAbbreviation;
                emailModel.CCState = creditCard.StateAbbreviation;
            }
            else
            {
                emailModel.CCAddress1 = customerOrder.BTAddress1.StripHtmlTags();
                emailModel.CCCity = customerOrder.BTCity.StripHtmlTags();
                emailModel.CCPostalCode = customerOrder.BTPostalCode.StripHtmlTags();
                emailModel.CCCountry = customerOrder.BTCountry;
                emailModel.CCState = customerOrder.BTState;
            }
        }

        private void PopulateOrderInfo(CustomerOrder customerOrder, dynamic emailModel)
        {
            // True when the website's CMS type equals the Spire enum name, ignoring case. This
            // adds a "/Details" segment to the status URL.
            var isFullSetup = customerOrder.Website.CmsType.EqualsIgnoreCase(CmsType.Spire.ToString());
            // The lookup URL exists only when guest order lookup is allowed, and is null
            // otherwise. Each query value is escaped with a null treated as empty, so an order
            // number "AB 12" becomes "AB%2012".
            var url = this.orderHistorySettings.AllowGuestOrderLookup
                ? $"https://{customerOrder.Website.GetDefaultDomainName()}/OrderStatus{(isFullSetup ? $"/Details" : string.Empty)}?ordernumber={Uri.EscapeDataString(customerOrder.OrderNumber ?? string.Empty)}&stEmail={Uri.EscapeDataString(customerOrder.STEmail ?? string.Empty)}&stPostalCode={Uri.EscapeDataString(customerOrder.STPostalCode ?? string.Empty)}"
                : null;

            emailModel.OrderNumber = customerOrder.OrderNumber;
            emailModel.ErpOrderNumber = customerOrder.ErpOrderNumber;
            // Time of day is dropped, and the short date pattern of the current culture is used.
            emailModel.OrderDate = customerOrder.OrderDate.Date.ToShortDateString();
            emailModel.CustomerPO = customerOrder.CustomerPO;
            // True when the order has at least one credit card transaction.
            emailModel.CreditCardWillBeCharged = customerOrder.CreditCardTransactions.Any();
            emailModel.CheckingStatusUrl = url;
            emailModel.FulfillmentMethod = customerOrder.FulfillmentMethod;
            // True when at least one order line's product has a brand. This is paired with the
            // EnableBrands setting so the template can decide whether to show a brand column.
            emailModel.IsAnyProductWithBrand = customerOrder.OrderLines.Any(o => o.Product.Brand != null);
            emailModel.EnableBrands = this.catalogGeneralSettings.EnableBrands;
        }

        private void PopulateUserInfo(CustomerOrder customerOrder, dynamic emailModel)
        {
            // Guest orders always get empty strings, even if a profile is linked. A missing
            // profile or a null name also gives an empty string.
            emailModel.UserName = customerOrder.IsGuestOrder ? string.Empty : customerOrder.InitiatedByUserProfile?.UserName ?? string.Empty;
            emailModel.UserFirstName = customerOrder.IsGuestOrder ? string.Empty : customerOrder.InitiatedByUserProfile?.FirstName ?? string.Empty;
            emailModel.UserLastName = customerOrder.IsGuestOrder ? string.Empty : customerOrder.InitiatedByUserProfile?.LastName ?? string.Empty;
        }

        private void PopulateBillTo(CustomerOrder customerOrder, dynamic emailModel)
        {
            // String concatenation treats null as empty, and Trim removes the space left by a
            // missing part: null + " " + "Lee" gives " Lee", which becomes "Lee".
            emailModel.BTDisplayName = (customerOrder.BTFirstName + " " + customerOrder.BTLastName).Trim().StripHtmlTags();
            // Only the address lines are trimmed. The other fields are stripped but not trimmed.
            emailModel.BTAddress1 = customerOrder.BTAddress1.Trim().StripHtmlTags();
            emailModel.BTAddress2 = customerOrder.BTAddress2.Trim().StripHtmlTags();
            emailModel.BTCity = customerOrder.BTCity.StripHtmlTags();
            emailModel.BTState = customerOrder.BTState.StripHtmlTags();
            // The postal code is exposed under two keys, BTZip and BTPostalCode, with the same
            // value.
            emailModel.BTZip = customerOrder.BTPostalCode.StripHtmlTags();
            emailModel.BTPostalCode = customerOrder.BTPostalCode.StripHtmlTags();
            emailModel.BTCountry = customerOrder.BTCountry.StripHtmlTags();
            emailModel.BTCompany = customerOrder.BTCompanyName.StripHtmlTags();
            emailModel.BTEmail = customerOrder.BTEmail.StripHtmlTags();
            emailModel.BTPhone1 = customerOrder.BTPhone.StripHtmlTags();
        }

        private void PopulateShipTo(CustomerOrder customerOrder, dynamic emailModel)
        {
            // Same display-name rule as the bill-to: the concatenation is trimmed so a missing
            // first or last name leaves no stray space.
            emailModel.STDisplayName = (customerOrder.STFirstName + " " + customerOrder.STLastName).Trim().StripHtmlTags();
            emailModel.STAddress1 = customerOrder.STAddress1.Trim().StripHtmlTags();
            emailModel.STAddress2 = customerOrder.STAddress2.Trim().StripHtmlTags();
            emailModel.STCity = customerOrder.STCity.StripHtmlTags();
            emailModel.STState = customerOrder.STState.StripHtmlTags();
            // As with the bill-to, STZip and STPostalCode carry the same value.
            emailModel.STZip = customerOrder.STPostalCode.StripHtmlTags();
            emailModel.STPostalCode = customerOrder.STPostalCode.StripHtmlTags();
            emailModel.STCountry = customerOrder.STCountry.StripHtmlTags();
            emailModel.STCompany = customerOrder.STCompanyName.StripHtmlTags();
            emailModel.STEmail = customerOrder.STEmail.StripHtmlTags();
            emailModel.STPhone1 = customerOrder.STPhone.StripHtmlTags();
        }

        private void PopulateDeliveryInfo(CustomerOrder customerOrder, dynamic emailModel)
        {
            // With no ship via, the method is an empty string. Otherwise the ship via's
            // Description is passed through entity translation.
            emailModel.ShipMethod = customerOrder.ShipVia == null ? string.Empty : this.entityTranslationService.Value.TranslateProperty(customerOrder.ShipVia, o => o.Description);
            emailModel.Notes = customerOrder.Notes;
            // Null-conditional access leaves these null when no date was requested. Set dates
            // become short date strings in the current culture.
            emailModel.RequestedDeliveryDate = customerOrder.RequestedDeliveryDate?.DateTime.ToShortDateString();
            emailModel.RequestedPickupDate = customerOrder.RequestedPickupDate?.DateTime.ToShortDateString();
        }

        private void PopulatePromotions(CustomerOrder customerOrder, dynamic emailModel)
        {
            // Each discount total is stored raw and then formatted from the model property just
            // set, so the display always matches the stored number.
            emailModel.PromotionProductDiscountTotal = this.customerOrderUtilities.GetPromotionProductDiscountTotal(customerOrder);
            emailModel.PromotionProductDiscountTotalDisplay = this.currencyFormatProvider.GetString(emailModel.PromotionProductDiscountTotal, customerOrder.Currency);
            emailModel.PromotionOrderDiscountTotal = this.customerOrderUtilities.GetPromotionOrderDiscountTotal(customerOrder);
            emailModel.PromotionOrderDiscountTotalDisplay = this.currencyFormatProvider.GetString(emailModel.PromotionOrderDiscountTotal, customerOrder.Currency);
            emailModel.PromotionShippingDiscountTotal = this.customerOrderUtilities.GetPromotionShippingDiscountTotal(customerOrder);
            emailModel.PromotionShippingDiscountTotalDisplay = this.currencyFormatProvider.GetString(emailModel.PromotionShippingDiscountTotal, customerOrder.Currency);
        }

        private void PopulateShipping(CustomerOrder customerOrder, dynamic emailModel)
        {
            emailModel.FullShippingCharge = customerOrder.ShippingCharges;
            emailModel.FullShippingChargeDisplay = this.currencyFormatProvider.GetString(customerOrder.ShippingCharges, customerOrder.Currency);
            emailModel.Handling = customerOrder.HandlingCharges;
            emailModel.HandlingDisplay = this.currencyFormatProvider.GetString(customerOrder.HandlingCharges, customerOrder.Currency);
        }

        private void PopulateTaxes(CustomerOrder customerOrder, dynamic emailModel)
        {
            emailModel.LocalTax = customerOrder.LocalTax;
            emailModel.LocalTaxDisplay = this.currencyFormatProvider.GetString(customerOrder.LocalTax, customerOrder.Currency);
            emailModel.StateTax = customerOrder.StateTax;
            emailModel.StateTaxDisplay = this.currencyFormatProvider.GetString(customerOrder.StateTax, customerOrder.Currency);
            // The total tax comes from the order utilities rather than being added up here from
            // the local and state tax above.
            emailModel.TotalTax = this.customerOrderUtilities.GetTotalTax(customerOrder);
            emailModel.TotalTaxDisplay = this.currencyFormatProvider.GetString(emailModel.TotalTax, customerOrder.Currency);
        }

        private void PopulateCustomerOrderTaxes(CustomerOrder customerOrder, dynamic emailModel)
        {
            // A new list is created on each call. Tax lines are added in ascending SortOrder, and
            // an order without tax lines gives an empty list. Code and description go through
            // label translation, while rate and amount are copied as they are.
            emailModel.CustomerOrderTaxes = new List<ExpandoObject>();
            foreach (var taxOrder in customerOrder.CustomerOrderTaxes.OrderBy(o => o.SortOrder))
            {
                dynamic taxExpando = new ExpandoObject();

                taxExpando.TaxCode = this.translationLocalizer.Value.TranslateLabel(taxOrder.TaxCode);
                taxExpando.TaxDescription = this.translationLocalizer.Value.TranslateLabel(taxOrder.TaxDescription);
                taxExpando.TaxRate = taxOrder.TaxRate;
                taxExpando.TaxAmount = taxOrder.TaxAmount;
                taxExpando.TaxAmountDisplay = this.currencyFormatProvider.GetString(taxOrder.TaxAmount, customerOrder.Currency);
                taxExpando.SortOrder = taxOrder.SortOrder;
                emailModel.CustomerOrderTaxes.Add(taxExpando);
            }
        }

        private void PopulateTotals(CustomerOrder customerOrder, dynamic emailModel)
        {
            // Subtotal, grand total and gift card total all come from the order utilities. Each
            // one is then formatted in the order's currency.
            emailModel.OrderSubTotal = this.customerOrderUtilities.GetOrderSubTotal(customerOrder);
            emailModel.OrderSubTotalDisplay = this.currencyFormatProvider.GetString(emailModel.OrderSubTotal, customerOrder.Currency);
            emailModel.OrderGrandTotal = this.customerOrderUtilities.GetOrderTotal(customerOrder);
            emailModel.OrderGrandTotalDisplay = this.currencyFormatProvider.GetString(emailModel.OrderGrandTotal, customerOrder.Currency);
            emailModel.GiftCardTotal = this.customerOrderUtilities.GetGiftCardTotal(customerOrder);
            emailModel.GiftCardTotalDisplay = this.currencyFormatProvider.GetString(emailModel.GiftCardTotal, customerOrder.Currency);
        }

        private void PopulateOrderLines(CustomerOrder customerOrder, dynamic emailModel)
        {
            emailModel.OrderLines = new List<ExpandoObject>();
            // Lines keep the order of the collection. Unlike the tax lines, they are not sorted.
            foreach (var orderLine in customerOrder.OrderLines)
            {
                dynamic orderLineExpando = new ExpandoObject();
                orderLineExpando.ProductNumber = orderLine.Product.ErpNumber;
                orderLineExpando.Description = orderLine.Description;
                // decimal.Round with two places uses banker's rounding, so 2.345 becomes 2.34 and
                // 2.355 becomes 2.36.
                orderLineExpando.QtyOrdered = decimal.Round(orderLine.QtyOrdered, 2);
                // The "0.##" format drops trailing zeros: 3.00 shows as "3" and 2.50 shows as
                // "2.5".
                orderLineExpando.QtyOrderedDisplay = orderLineExpando.QtyOrdered.ToString("0.##");
                orderLineExpando.UnitNetPrice = orderLine.UnitNetPrice;
                orderLineExpando.UnitNetPriceDisplay = this.currencyFormatProvider.GetString(orderLine.UnitNetPrice, customerOrder.Currency);
                // The extended price comes from the order line utilities rather than being worked
                // out here from the quantity and unit price.
                orderLineExpando.ExtendedUnitNetPrice = this.orderLineUtilities.GetTotalNetPrice(orderLine);
                orderLineExpando.ExtendedUnitNetPriceDisplay = this.currencyFormatProvider.GetString(orderLineExpando.ExtendedUnitNetPrice, customerOrder.Currency);
                // BrandName is null for products without a brand.
                orderLineExpando.BrandName = orderLine.Product.Brand?.Name;
                emailModel.OrderLines.Add(orderLineExpando);
            }
        }
    }
}
