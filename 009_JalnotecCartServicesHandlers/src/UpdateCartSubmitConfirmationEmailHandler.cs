/*
 * When a cart update carries the status "Submitted", the handler builds a dynamic email model from
 * the cart and sends it to the "OrderConfirmation" email list, then always hands control to the
 * next handler. Execute reads the cart from result.GetCartResult.Cart and passes it to
 * PopulateOrderEmailModel. That method fills the header, address, amount and status properties,
 * then attaches the lists built by PopulateCustomerOrderTaxEmailModel and
 * PopulateOrderLineEmailModel. Each of the three populate methods looks up the order's currency on
 * its own and formats money amounts with it.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Translation;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Cart.Services.Handlers
{
    [DependencyName("UpdateCartSubmitConfirmationEmailHandler")]
    public class UpdateCartSubmitConfirmationEmailHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        /// <summary>
        /// The Lazy services are resolved only when their Value is first read, and every such read
        /// happens inside the "Submitted" branch of Execute. Updates with any other status never
        /// create them.
        /// </summary>
        protected readonly Lazy<IBuildEmailValues> BuildEmailValues;
        protected readonly Lazy<IEmailService> EmailService;
        protected readonly Lazy<ICurrencyFormatProvider> CurrencyFormatProvider;
        protected readonly Lazy<IEntityTranslationService> EntityTranslationService;
        protected readonly Lazy<ITranslationLocalizer> TranslationLocalizer;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        /// <summary>
        /// 1450 is the position this handler reports to HandlerBase.
        /// </summary>
        public override int Order
        {
            get { return 1450; }
        }

        public UpdateCartSubmitConfirmationEmailHandler(Lazy<IBuildEmailValues> buildEmailValues, Lazy<IEmailService> emailService, Lazy<ICurrencyFormatProvider> currencyFormatProvider, Lazy<IEntityTranslationService> entityTranslationService, Lazy<ITranslationLocalizer> translationLocalizer, IOrderLineUtilities orderLineUtilities, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.BuildEmailValues = buildEmailValues;
            this.EmailService = emailService;
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.EntityTranslationService = entityTranslationService;
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.TranslationLocalizer = translationLocalizer;
        }

        /// <summary>
        /// When the status matches, result.GetCartResult and its Cart must already be non-null. The
        /// email is built from that cart object, not from the parameter.
        /// </summary>
        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The match is case-insensitive, so "submitted" or "SUBMITTED" both send the email. A
            // status such as "Saved" goes straight to the next handler.
            if (parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                var customerOrder = result.GetCartResult.Cart;

                // An ExpandoObject lets the model gain properties at run time. The email template
                // then reads whatever names PopulateOrderEmailModel assigns.
                dynamic emailModel = new ExpandoObject();
                PopulateOrderEmailModel(emailModel, customerOrder, unitOfWork);

                // The list is fetched by its name "OrderConfirmation" through the repository's
                // GetOrCreateByName, with "Order Confirmation" as the second argument.
                var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("OrderConfirmation", "Order Confirmation");
                // Recipients come from BuildEmailValues for this cart's Id, not from the addresses
                // placed in the model.
                var toList = this.BuildEmailValues.Value.BuildOrderConfirmationEmailToList(customerOrder.Id);
                // The null-conditional on WebsiteDto passes a null website Id when there is no
                // current website DTO, instead of throwing.
                this.EmailService.Value.SendEmailList(emailList.Id, toList, emailModel, null, unitOfWork, SiteContext.Current.WebsiteDto?.Id);
            }

            // This runs for every status, so the chain always continues. The result returned is
            // whatever the next handler returns.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Mutates the supplied expando in place. Overrides can add or replace properties, but must
        /// keep the names the templates expect.
        /// </summary>
        protected virtual void PopulateOrderEmailModel(dynamic emailModel, CustomerOrder customerOrder, IUnitOfWork unitOfWork)
        {
            emailModel.OrderNumber = customerOrder.OrderNumber;
            emailModel.OrderDate = customerOrder.OrderDate.Date.ToShortDateString();
            emailModel.CustomerPO = customerOrder.CustomerPO;
            // The company name wins when it is not blank. Otherwise first and last names are
            // joined and trimmed, e.g. "Ann" and "" give "Ann", and both empty give "".
            emailModel.BTDisplayName = customerOrder.BTCompanyName.IsBlank() ? (customerOrder.BTFirstName + " " + customerOrder.BTLastName).Trim() : customerOrder.BTCompanyName;
            // Trim is called directly, so each address line must be non-null here or the call
            // throws.
            emailModel.BTAddress1 = customerOrder.BTAddress1.Trim();
            emailModel.BTAddress2 = customerOrder.BTAddress2.Trim();
            emailModel.BTAddress3 = customerOrder.BTAddress3.Trim();
            emailModel.BTCity = customerOrder.BTCity;
            emailModel.BTState = customerOrder.BTState;
            // BTZip and BTPostalCode hold the same value, so a template may use either key. The
            // ship-to block repeats the pattern.
            emailModel.BTZip = customerOrder.BTPostalCode;
            emailModel.BTPostalCode = customerOrder.BTPostalCode;
            emailModel.BTCountry = customerOrder.BTCountry;
            emailModel.BTCompany = customerOrder.BTCompanyName;
            emailModel.BTEmail = customerOrder.BTEmail;
            emailModel.BTPhone1 = customerOrder.BTPhone;
            emailModel.STDisplayName = customerOrder.STCompanyName.IsBlank() ? (customerOrder.STFirstName + " " + customerOrder.STLastName).Trim() : customerOrder.STCompanyName;
            emailModel.STAddress1 = customerOrder.STAddress1.Trim();
            emailModel.STAddress2 = customerOrder.STAddress2.Trim();
            emailModel.STAddress3 = customerOrder.STAddress3.Trim();
            emailModel.STCity = customerOrder.STCity;
            emailModel.STState = customerOrder.STState;
            emailModel.STZip = customerOrder.STPostalCode;
            emailModel.STPostalCode = customerOrder.STPostalCode;
            emailModel.STCountry = customerOrder.STCountry;
            emailModel.STCompany = customerOrder.STCompanyName;
            emailModel.STEmail = customerOrder.STEmail;
            emailModel.STPhone1 = customerOrder.STPhone;
            // With no ShipVia the method is an empty string. Otherwise it is the ShipVia
            // Description run through the entity translation service.
            emailModel.ShipMethod = customerOrder.ShipVia == null ? string.Empty : this.EntityTranslationService.Value.TranslateProperty<ShipVia>(customerOrder.ShipVia, o => o.Description);
            emailModel.Notes = customerOrder.Notes;
            // When no delivery date is requested, the null-conditional leaves this property null,
            // not an empty string.
            emailModel.RequestedDeliveryDate = customerOrder.RequestedDeliveryDate?.DateTime.ToShortDateString();

            var currencyFormatProvider = this.CurrencyFormatProvider.Value;

            // Currency stays null when the order has no CurrencyId, and null is then passed to
            // every GetString call below.
            Currency currency = null;
            if (customerOrder.CurrencyId.HasValue)
            {
                currency = unitOfWork.GetTypedRepository<ICurrencyRepository>().Get(customerOrder.CurrencyId.Value);
            }

            // Each amount is stored twice: the raw value for calculations in templates, and a
            // Display string formatted in the order's currency.
            emailModel.PromotionProductDiscountTotal = CustomerOrderUtilities.GetPromotionProductDiscountTotal(customerOrder);
            emailModel.PromotionProductDiscountTotalDisplay = currencyFormatProvider.GetString(emailModel.PromotionProductDiscountTotal, currency);
            emailModel.PromotionOrderDiscountTotal = CustomerOrderUtilities.GetPromotionOrderDiscountTotal(customerOrder);
            emailModel.PromotionOrderDiscountTotalDisplay = currencyFormatProvider.GetString(emailModel.PromotionOrderDiscountTotal, currency);
            emailModel.PromotionShippingDiscountTotal = CustomerOrderUtilities.GetPromotionShippingDiscountTotal(customerOrder);
            emailModel.PromotionShippingDiscountTotalDisplay = currencyFormatProvider.GetString(emailModel.PromotionShippingDiscountTotal, currency);

            emailModel.FullShippingCharge = customerOrder.ShippingCharges;
            emailModel.FullShippingChargeDisplay = currencyFormatProvider.GetString(customerOrder.ShippingCharges, currency);
            emailModel.Handling = customerOrder.HandlingCharges;
            emailModel.HandlingDisplay = currencyFormatProvider.GetString(customerOrder.HandlingCharges, currency);
            emailModel.LocalTax = customerOrder.LocalTax;
            emailModel.LocalTaxDisplay = currencyFormatProvider.GetString(customerOrder.LocalTax, currency);
            emailModel.StateTax = customerOrder.StateTax;
            emailModel.StateTaxDisplay = currencyFormatProvider.GetString(customerOrder.StateTax, currency);
            emailModel.TotalTax = CustomerOrderUtilities.GetTotalTax(customerOrder);
            emailModel.TotalTaxDisplay = currencyFormatProvider.GetString(emailModel.TotalTax, currency);
            // True whenever the order has at least one credit card transaction, whatever its
            // amount.
            emailModel.CreditCardWillBeCharged = customerOrder.CreditCardTransactions.Any();
            emailModel.OrderSubTotal = CustomerOrderUtilities.GetOrderSubTotal(customerOrder);
            emailModel.OrderSubTotalDisplay = currencyFormatProvider.GetString(emailModel.OrderSubTotal, currency);
            emailModel.OrderGrandTotal = CustomerOrderUtilities.GetOrderTotal(customerOrder);
            emailModel.OrderGrandTotalDisplay = currencyFormatProvider.GetString(emailModel.OrderGrandTotal, currency);
            emailModel.GiftCardTotal = CustomerOrderUtilities.GetGiftCardTotal(customerOrder);
            emailModel.GiftCardTotalDisplay = currencyFormatProvider.GetString(emailModel.GiftCardTotal, currency);
            emailModel.OrderTotalDue = CustomerOrderUtilities.GetOrderTotalDue(customerOrder);
            emailModel.OrderTotalDueDisplay = currencyFormatProvider.GetString(emailModel.OrderTotalDue, currency);

            // The status shown is the first mapping flagged IsDefault, not one derived from this
            // order. With no default mapping, StatusDisplay is an empty string. No ordering is
            // applied, so if several mappings are default, which one is picked depends on the
            // query.
            OrderStatusMapping orderStatusMapping = unitOfWork.GetRepository<OrderStatusMapping>().GetTable().FirstOrDefault(x => x.IsDefault);
            emailModel.StatusDisplay = orderStatusMapping != null ? this.EntityTranslationService.Value.TranslateProperty<OrderStatusMapping>(orderStatusMapping, o => o.DisplayName) : string.Empty;

            // Taxes and lines are attached last as lists of expandos, so templates can loop over
            // them.
            var taxList = this.PopulateCustomerOrderTaxEmailModel(customerOrder, unitOfWork);
            emailModel.CustomerOrderTaxes = taxList;

            var orderLineList = this.PopulateOrderLineEmailModel(customerOrder, unitOfWork);
            emailModel.OrderLines = orderLineList;
        }

        /// <summary>
        /// Builds one expando per order tax in ascending SortOrder. An order without taxes yields
        /// an empty list.
        /// </summary>
        protected virtual List<ExpandoObject> PopulateCustomerOrderTaxEmailModel(CustomerOrder customerOrder, IUnitOfWork unitOfWork)
        {
            List<ExpandoObject> taxList = new List<ExpandoObject>();

            Currency currency = null;
            if (customerOrder.CurrencyId.HasValue)
            {
                currency = unitOfWork.GetTypedRepository<ICurrencyRepository>().Get(customerOrder.CurrencyId.Value);
            }

            // OrderBy is stable, so taxes with equal SortOrder keep their order from the
            // collection.
            foreach (CustomerOrderTax entity in customerOrder.CustomerOrderTaxes.OrderBy(o => o.SortOrder))
            {
                dynamic newEntity = new ExpandoObject();
                // Code and description are passed through TranslateLabel as labels; the rate and
                // amount are copied unchanged.
                newEntity.TaxCode = this.TranslationLocalizer.Value.TranslateLabel(entity.TaxCode);
                newEntity.TaxDescription = this.TranslationLocalizer.Value.TranslateLabel(entity.TaxDescription);
                newEntity.TaxRate = entity.TaxRate;
                newEntity.TaxAmount = entity.TaxAmount;
                newEntity.TaxAmountDisplay = this.CurrencyFormatProvider.Value.GetString(entity.TaxAmount, currency);
                newEntity.SortOrder = entity.SortOrder;

                taxList.Add(newEntity);
            }

            return taxList;
        }

        /// <summary>
        /// Lines are emitted in the collection's own order, with no sorting.
        /// </summary>
        protected virtual List<ExpandoObject> PopulateOrderLineEmailModel(CustomerOrder customerOrder, IUnitOfWork unitOfWork)
        {
            List<ExpandoObject> lineList = new List<ExpandoObject>();

            Currency currency = null;
            if (customerOrder.CurrencyId.HasValue)
            {
                currency = unitOfWork.GetTypedRepository<ICurrencyRepository>().Get(customerOrder.CurrencyId.Value);
            }

            foreach (OrderLine entity in customerOrder.OrderLines)
            {
                dynamic newEntity = new ExpandoObject();
                // ProductName carries the product's ErpNumber. Each line's Product must be loaded
                // and non-null.
                newEntity.ProductName = entity.Product.ErpNumber;
                newEntity.Description = entity.Description;
                newEntity.QtyOrdered = entity.QtyOrdered;
                // QtyOrdered is dynamic here, so ToString resolves on the runtime type. "0.##"
                // drops trailing zeros and keeps at most two decimals: 3 becomes "3", 2.50 becomes
                // "2.5", and 1.257 becomes "1.26".
                newEntity.QtyOrderedDisplay = newEntity.QtyOrdered.ToString("0.##");
                newEntity.UnitNetPrice = entity.UnitNetPrice;
                newEntity.UnitNetPriceDisplay = this.CurrencyFormatProvider.Value.GetString(entity.UnitNetPrice, currency);
                // The extended price comes from OrderLineUtilities.GetTotalNetPrice, which is
                // called again on the next line for the display string.
                newEntity.ExtendedUnitNetPrice = this.OrderLineUtilities.GetTotalNetPrice(entity);
                newEntity.ExtendedUnitNetPriceDisplay = this.CurrencyFormatProvider.Value.GetString(this.OrderLineUtilities.GetTotalNetPrice(entity), currency);

                lineList.Add(newEntity);
            }

            return lineList;
        }
    }
}
