/*
 * Builds a dynamic email model for a cart that is being moved to the "AwaitingApproval" status, as
 * one step in a chain of handlers over UpdateCartParameter and UpdateCartResult. Execute checks
 * the status, puts a fresh ExpandoObject on the result, and fills it through a fixed series of
 * private Populate methods that each read the cart from result.GetCartResult.Cart and add
 * properties to that same object. Money values are stored twice, once as the raw amount and once
 * as a string formatted in the order's currency. Taxes, lines and approver actions become lists of
 * ExpandoObject rows. Control passes to the next handler afterwards, whether or not a model was
 * built.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Entities.Extensions;

namespace Jalnotec.OrderApproval.Services.Handlers.UpdateCartApprovalHandler
{
    [DependencyName("PopulateOrderApprovalEmailModel")]
    public sealed class PopulateOrderApprovalEmailModel : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICurrencyFormatProvider currencyFormatProvider;
        /// <summary>
        /// Wrapped in Lazy so the localizer is resolved only when .Value is first read, which
        /// happens only inside the tax-row loop; an order with no tax rows never creates it.
        /// </summary>
        private readonly System.Lazy<ITranslationLocalizer> translationLocalizer;
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly ICustomerOrderUtilities customerOrderUtilities;
        /// <summary>
        /// Read here only for its EnableBrands flag, which is copied onto the model.
        /// </summary>
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public PopulateOrderApprovalEmailModel(
            ICurrencyFormatProvider currencyFormatProvider,
            System.Lazy<ITranslationLocalizer> translationLocalizer,
            IOrderLineUtilities orderLineUtilities,
            ICustomerOrderUtilities customerOrderUtilities,
            CatalogGeneralSettings catalogGeneralSettings)
        {
            this.currencyFormatProvider = currencyFormatProvider;
            this.translationLocalizer = translationLocalizer;
            this.orderLineUtilities = orderLineUtilities;
            this.customerOrderUtilities = customerOrderUtilities;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        /// <summary>
        /// The chain uses this value to place this handler among the other UpdateCartResult
        /// handlers.
        /// </summary>
        public override int Order
        {
            get
            {
                return 1625;
            }
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The status test ignores case, so "awaitingapproval" also matches; for any other
            // status result.OrderApprovalEmailModel is left as it was.
            if (!parameter.Status.EqualsIgnoreCase("AwaitingApproval"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A new model replaces any earlier one, and every Populate call below writes onto it.
            // Each method sets its own property names and none reads another's output, so their
            // relative order does not change the result.
            result.OrderApprovalEmailModel = new ExpandoObject();
            this.PopulateOrderInfo(result.GetCartResult.Cart, result.OrderApprovalEmailModel);
            this.PopulateBillTo(result.GetCartResult.Cart, result.OrderApprovalEmailModel);
            this.PopulateShipTo(result.GetCartResult.Cart, result.OrderApprovalEmailModel);
            this.PopulateShipping(result.GetCartResult.Cart, result.OrderApprovalEmailModel);
            this.PopulateTaxes(result.GetCartResult.Cart, result.OrderApprovalEmailModel);
            this.PopulateCustomerOrderTaxes(result.GetCartResult.Cart, result.OrderApprovalEmailModel);
            this.PopulateTotals(result.GetCartResult.Cart, result.OrderApprovalEmailModel);
            this.PopulateOrderLines(result.GetCartResult.Cart, result.OrderApprovalEmailModel);
            this.PopulateApproverActions(result.GetCartResult.Cart, result.OrderApprovalEmailModel);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private void PopulateApproverActions(CustomerOrder customerOrder, dynamic emailModel)
        {
            // The CMS type is compared by name, ignoring case, with the Classic enum value; this
            // only picks which page name goes into the links.
            var isClassic = customerOrder.Website.CmsType.EqualsIgnoreCase(CmsType.Classic.ToString());

            dynamic approveAction = new ExpandoObject();
            // Classic sites use the OrderApprovalDetailPage route and others
            // OrderApprovalDetailsPage; both links use https, the website's default domain and the
            // cart id in the query string. The approve link adds external-approval=true, while the
            // view link below adds external-approval-view=true instead.
            approveAction.Url = isClassic
                ? $"https://{customerOrder.Website.GetDefaultDomainName()}/RedirectTo/OrderApprovalDetailPage?cartId={customerOrder.Id}&external-approval=true"
                : $"https://{customerOrder.Website.GetDefaultDomainName()}/RedirectTo/OrderApprovalDetailsPage?cartId={customerOrder.Id}&external-approval=true";
            approveAction.Label = "Approve Order";

            dynamic viewAction = new ExpandoObject();
            viewAction.Url = isClassic
                ? $"https://{customerOrder.Website.GetDefaultDomainName()}/RedirectTo/OrderApprovalDetailPage?cartId={customerOrder.Id}&external-approval-view=true"
                : $"https://{customerOrder.Website.GetDefaultDomainName()}/RedirectTo/OrderApprovalDetailsPage?cartId={customerOrder.Id}&external-approval-view=true";
            viewAction.Label = "View Order";

            // The list puts the view action first and the approve action second, which sets the
            // order a template sees when it iterates them.
            emailModel.ApproverActions = new List<ExpandoObject> { viewAction, approveAction };
        }

        private void PopulateOrderInfo(CustomerOrder customerOrder, dynamic emailModel)
        {
            emailModel.Subject = "Order Approval";

            emailModel.OrderNumber = customerOrder.OrderNumber;
            emailModel.ErpOrderNumber = customerOrder.ErpOrderNumber;
            // The time part is dropped and the date is written in the short date pattern of the
            // current thread's culture.
            emailModel.OrderDate = customerOrder.OrderDate.Date.ToShortDateString();
            emailModel.CustomerPO = customerOrder.CustomerPO;
            emailModel.OrderNumber = customerOrder.OrderNumber;
            emailModel.ErpOrderNumber = customerOrder.ErpOrderNumber;
            emailModel.OrderDate = customerOrder.OrderDate.Date.ToShortDateString();
            emailModel.CustomerPO = customerOrder.CustomerPO;
            emailModel.OrderNotes = customerOrder.Notes;
            emailModel.Status = customerOrder.Status;
            // This is true when at least one line's product has a brand. A line with no product
            // counts as having no brand, as in PopulateOrderLines.
            emailModel.IsAnyProductWithBrand = customerOrder.OrderLines.Any(o => o.Product?.Brand != null);
            emailModel.EnableBrands = this.catalogGeneralSettings.EnableBrands;
            // Carrier takes the fulfillment method, and Service takes the ShipVia description, or
            // null when the order has no ShipVia.
            emailModel.Carrier = customerOrder.FulfillmentMethod;
            emailModel.Service = customerOrder?.ShipVia?.Description;
        }

        private void PopulateBillTo(CustomerOrder customerOrder, dynamic emailModel)
        {
            // String concatenation treats a null name part as empty, and the trim removes the
            // spare space. For example, "Ann" with a null last name gives "Ann", and two null
            // parts give an empty string.
            emailModel.BTDisplayName = (customerOrder.BTFirstName + " " + customerOrder.BTLastName).Trim();
            emailModel.BTFirstName = customerOrder.BTFirstName.Trim();
            emailModel.BTAddress1 = customerOrder.BTAddress1.Trim();
            emailModel.BTAddress2 = customerOrder.BTAddress2.Trim();
            emailModel.BTAddress3 = customerOrder.BTAddress3.Trim();
            emailModel.BTCity = customerOrder.BTCity;
            emailModel.BTState = customerOrder.BTState;
            // The postal code is exposed under both BTZip and BTPostalCode, so templates can use
            // either name.
            emailModel.BTZip = customerOrder.BTPostalCode;
            emailModel.BTPostalCode = customerOrder.BTPostalCode;
            emailModel.BTCountry = customerOrder.BTCountry;
            emailModel.BTCompany = customerOrder.BTCompanyName;
            emailModel.BTEmail = customerOrder.BTEmail;
            emailModel.BTPhone1 = customerOrder.BTPhone;
        }

        private void PopulateShipTo(CustomerOrder customerOrder, dynamic emailModel)
        {
            // Same joining and trimming as the bill-to display name, applied to the ship-to name
            // parts.
            emailModel.STDisplayName = (customerOrder.STFirstName + " " + customerOrder.STLastName).Trim();
            emailModel.STFirstName = customerOrder.STFirstName.Trim();
            emailModel.STAddress1 = customerOrder.STAddress1.Trim();
            emailModel.STAddress2 = customerOrder.STAddress2.Trim();
            emailModel.STAddress3 = customerOrder.STAddress3.Trim();
            emailModel.STCity = customerOrder.STCity;
            emailModel.STState = customerOrder.STState;
            emailModel.STZip = customerOrder.STPostalCode;
            emailModel.STZip = customerOrder.STPostalCode;
            emailModel.STPostalCode = customerOrder.STPostalCode;
            emailModel.STCountry = customerOrder.STCountry;
            emailModel.STCompany = customerOrder.STCompanyName;
            emailModel.STEmail = customerOrder.STEmail;
            emailModel.STPhone1 = customerOrder.STPhone;
        }

        private void PopulateShipping(CustomerOrder customerOrder, dynamic emailModel)
        {
            emailModel.FullShippingCharge = customerOrder.ShippingCharges;
            emailModel.FullShippingChargeDisplay = this.currencyFormatProvider.GetString(customerOrder.ShippingCharges, customerOrder.Currency);

            emailModel.Handling = customerOrder.HandlingCharges;
            emailModel.HandlingDisplay = this.currencyFormatProvider.GetString(customerOrder.HandlingCharges, customerOrder.Currency);

            // The combined figure is the plain sum of the two charges, e.g. 10.00 shipping plus
            // 2.50 handling gives 12.50. That sum is formatted on the next line.
            emailModel.ShippingAndHandling = customerOrder.ShippingCharges + customerOrder.HandlingCharges;
            emailModel.ShippingAndHandlingDisplay = this.currencyFormatProvider.GetString(customerOrder.ShippingCharges + customerOrder.HandlingCharges, customerOrder.Currency);
        }

        private void PopulateTaxes(CustomerOrder customerOrder, dynamic emailModel)
        {
            emailModel.LocalTax = customerOrder.LocalTax;
            emailModel.LocalTaxDisplay = this.currencyFormatProvider.GetString(customerOrder.LocalTax, customerOrder.Currency);

            emailModel.StateTax = customerOrder.StateTax;
            emailModel.StateTaxDisplay = this.currencyFormatProvider.GetString(customerOrder.StateTax, customerOrder.Currency);

            // The total tax comes from the order utilities rather than adding LocalTax and
            // StateTax here. The display string is then formatted from the value just stored on
            // the model.
            emailModel.TotalTax = this.customerOrderUtilities.GetTotalTax(customerOrder);
            emailModel.TotalTaxDisplay = this.currencyFormatProvider.GetString(emailModel.TotalTax, customerOrder.Currency);
        }

        private void PopulateCustomerOrderTaxes(CustomerOrder customerOrder, dynamic emailModel)
        {
            emailModel.CustomerOrderTaxes = new List<ExpandoObject>();

            // Rows are emitted in ascending SortOrder; an order with no tax rows leaves
            // CustomerOrderTaxes as an empty list.
            foreach (var customerOrderTax in customerOrder.CustomerOrderTaxes.OrderBy(o => o.SortOrder))
            {
                dynamic taxRow = new ExpandoObject();
                // Code and description go through label translation, while rate and amount are
                // copied unchanged.
                taxRow.TaxCode = this.translationLocalizer.Value.TranslateLabel(customerOrderTax.TaxCode);
                taxRow.TaxDescription = this.translationLocalizer.Value.TranslateLabel(customerOrderTax.TaxDescription);
                taxRow.TaxRate = customerOrderTax.TaxRate;
                taxRow.TaxAmount = customerOrderTax.TaxAmount;
                taxRow.TaxAmountDisplay = this.currencyFormatProvider.GetString(customerOrderTax.TaxAmount, customerOrder.Currency);
                taxRow.SortOrder = customerOrderTax.SortOrder;
                emailModel.CustomerOrderTaxes.Add(taxRow);
            }
        }

        private void PopulateTotals(CustomerOrder customerOrder, dynamic emailModel)
        {
            // All three totals come from the order utilities, and each display string is formatted
            // from the value just stored on the model, in the order's currency.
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

            // Lines are emitted in the order the collection yields them, with no sorting.
            foreach (var o in customerOrder.OrderLines)
            {
                dynamic orderLineRow = new ExpandoObject();
                // A line without a product gives a null ProductNumber and, further down, a null
                // BrandName rather than failing.
                orderLineRow.ProductNumber = o.Product?.ErpNumber;
                orderLineRow.Description = o.Description;
                // decimal.Round with two places uses round-half-to-even, so 2.345 becomes 2.34 and
                // 2.355 becomes 2.36.
                orderLineRow.QtyOrdered = decimal.Round(o.QtyOrdered, 2);
                // The "0.##" format drops trailing zeros, so 3.00 shows as "3" and 2.50 as "2.5".
                orderLineRow.QtyOrderedDisplay = orderLineRow.QtyOrdered.ToString("0.##");
                orderLineRow.UnitNetPrice = o.UnitNetPrice;
                orderLineRow.UnitNetPriceDisplay = this.currencyFormatProvider.GetString(o.UnitNetPrice, customerOrder.Currency); ;

                // The extended price comes from the order line utilities instead of being computed
                // here as quantity times unit price.
                orderLineRow.ExtendedUnitNetPrice = this.orderLineUtilities.GetTotalNetPrice(o);
                orderLineRow.ExtendedUnitNetPriceDisplay = this.currencyFormatProvider.GetString(orderLineRow.ExtendedUnitNetPrice, customerOrder.Currency);

                orderLineRow.BrandName = o.Product?.Brand?.Name;

                emailModel.OrderLines.Add(orderLineRow);
            }
        }
    }
}
