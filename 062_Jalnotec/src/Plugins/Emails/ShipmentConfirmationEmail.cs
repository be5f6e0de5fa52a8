/*
 * Sends shipment confirmation emails for shipments whose EmailSentDate is still null.
 * SendForAllShipments loads those shipments, optionally only ones shipped on or after a look-back
 * date. It works through them in pages of 1000, looking up each page's customer orders grouped by
 * website so that every email is rendered for the website its order belongs to. PrepareAndSend
 * asks BuildModel for a dynamic template model, sends it through the email service to the email
 * list named by DefaultTemplateName, and then stamps EmailSentDate. A failure on one shipment is
 * logged and does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.Shipping;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.Emails
{
    /// <summary>
    /// Builds and sends the shipment confirmation for each pending shipment, filling a dynamic
    /// template model from the shipment, its packages and lines, and the matching customer order.
    /// </summary>
    public class ShipmentConfirmationEmail : IShipmentConfirmationEmail
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IEntityTranslationService EntityTranslationService;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly ShippingGeneralSettings ShippingGeneralSettings;

        protected readonly IBuildEmailValues BuildEmailValues;
        protected readonly IEmailService EmailService;
        protected readonly IShipmentPackageUtilities ShipmentPackageUtilities;

        /// <summary>
        /// Cache for the shipping setting, null until SendWithoutShipmentPackageLines first reads
        /// it.
        /// </summary>
        private bool? sendWithoutShipmentPackageLines;

        public ShipmentConfirmationEmail(
            IEmailService emailService,
            IBuildEmailValues buildEmailValues,
            IShipmentPackageUtilities shipmentPackageUtilities,
            ICustomerOrderUtilities customerOrderUtilities,
            ICurrencyFormatProvider currencyFormatProvider,
            IEntityTranslationService entityTranslationService,
            ShippingGeneralSettings shippingGeneralSettings,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.BuildEmailValues = buildEmailValues;
            this.EmailService = emailService;
            this.ShipmentPackageUtilities = shipmentPackageUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.EntityTranslationService = entityTranslationService;
            this.ShippingGeneralSettings = shippingGeneralSettings;
            this.ObjectToObjectMapper = objectToObjectMapper;

            // The same name is used as the email list name in PrepareAndSend, so changing it also
            // changes which list is fetched or created.
            this.DefaultTemplateName = "ShipmentConfirmation";
        }

        public string DefaultTemplateName { get; set; }

        /// <summary>
        /// The first access finds the cache null, reads the setting, stores it and returns it;
        /// later accesses on the same instance return the stored value without reading the setting
        /// again.
        /// </summary>
        protected virtual bool SendWithoutShipmentPackageLines => this.sendWithoutShipmentPackageLines ?? (this.sendWithoutShipmentPackageLines = this.ShippingGeneralSettings.SendShipmentConfirmationWithoutShipmentPackageLines).Value;

        protected virtual void PrepareAndSend(IUnitOfWork unitOfWork, Shipment shipment)
        {
            // Passing null means the template website comes only from the current site context.
            this.PrepareAndSend(unitOfWork, shipment, null);
        }

        protected virtual void PrepareAndSend(IUnitOfWork unitOfWork, Shipment shipment, Dictionary<Guid, HashSet<string>> websiteCustomerOrders = null)
        {
            var model = this.BuildModel(unitOfWork, shipment);
            var toAddresses = this.BuildEmailValues.BuildShipmentEmailToList(shipment.Id);
            // Gets the list by DefaultTemplateName, creating it if it is not found.
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName(DefaultTemplateName, "Shipment Confirmation", string.Empty);
            // Null when the current site context has no website; used as-is when no order mapping
            // overrides it.
            var websiteId = SiteContext.Current.WebsiteDto?.Id;

            if (websiteCustomerOrders != null)
            {
                // Picks the first website whose order-number set holds the shipment's web or ERP
                // order number. With no match, FirstOrDefault returns a default pair whose Key is
                // Guid.Empty, which the next check filters out so the context website is kept.
                var orderWebsiteId = websiteCustomerOrders.FirstOrDefault(o =>
                    (shipment.WebOrderNumber.IsNotBlank() && o.Value.Contains(shipment.WebOrderNumber)) ||
                    (shipment.ErpOrderNumber.IsNotBlank() && o.Value.Contains(shipment.ErpOrderNumber))).Key;
                if (orderWebsiteId != default(Guid))
                {
                    websiteId = orderWebsiteId;
                }
            }

            var parameter = new SendEmailListParameter()
            {
                EmailListId = emailList.Id,
                ToAddresses = toAddresses,
                TemplateModel = model,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = websiteId
            };

            this.EmailService.SendEmailList(parameter);

            // Set only after SendEmailList returns, so a send that throws leaves the shipment
            // unstamped and GetShipments picks it up on a later run.
            shipment.EmailSentDate = DateTimeProvider.Current.Now;
        }

        public virtual void SendForAllShipments(IUnitOfWork unitOfWork, DateTime? lookBackDate = null)
        {
            // Counts only shipments that reached PrepareAndSend without throwing; skipped
            // shipments are not counted.
            var sent = 0;

            var shipments = this.GetShipments(unitOfWork, lookBackDate);
            if (shipments.Count <= 0)
            {
                LogHelper.For(this).Info("There were no shipment confirmations to send");
                return;
            }

            LogHelper.For(this).Info("Sending " + shipments.Count + " shipment confirmations");

            // Rounds up so a partial last page is still processed: 2500 shipments give 2.5, then 3
            // pages covering items 0–999, 1000–1999 and 2000–2499.
            var pages = Math.Ceiling(shipments.Count / 1000.0);
            var customerOrderRepository = unitOfWork.GetRepository<CustomerOrder>();
            for (var i = 0; i < pages; i++)
            {
                // Lazy sequence over the loaded list; the order-number queries and the foreach
                // below each enumerate the same 1000-item slice.
                var shipmentsToProcess = shipments.Skip(i * 1000).Take(1000);
                var orderNumbers = shipmentsToProcess.Where(o => o.WebOrderNumber.IsNotBlank()).Select(o => o.WebOrderNumber);
                var erpOrderNumbers = shipmentsToProcess.Where(o => o.ErpOrderNumber.IsNotBlank()).Select(o => o.ErpOrderNumber);
                // One query per page fetches orders matching any web or ERP number in the page. It
                // builds a map from website id to every non-blank order number and ERP number of
                // that website's orders, which PrepareAndSend uses to choose the template website.
                var orders = customerOrderRepository.GetTable().Where(o => orderNumbers.Contains(o.OrderNumber) || erpOrderNumbers.Contains(o.ErpOrderNumber))
                    .GroupBy(o => o.WebsiteId)
                    .ToDictionary(
                        o => o.Key,
                        o => new HashSet<string>(o.SelectMany(c => new[] { c.OrderNumber, c.ErpOrderNumber }).Where(c => c.IsNotBlank())));
                
                foreach (var shipment in shipmentsToProcess)
                {
                    try
                    {
                        // Shipments with no loaded package collection are skipped without being
                        // stamped, so they stay pending.
                        if (shipment.ShipmentPackages == null)
                        {
                            continue;
                        }

                        // With the setting off, shipments with no line shipping a positive
                        // quantity are skipped and stay pending for later runs.
                        if (!this.SendWithoutShipmentPackageLines && !this.HasShipments(shipment))
                        {
                            continue;
                        }

                        this.PrepareAndSend(unitOfWork, shipment, orders);
                        sent++;
                        LogHelper.For(this).Info("Shipment Confirmation Email sent for Shipment Number " + shipment.ShipmentNumber);
                    }
                    catch (Exception ex)
                    {
                        // Logs the web order number with the exception and moves on to the next
                        // shipment.
                        LogHelper.For(this).Error("Order: " + shipment.WebOrderNumber + " " + ex.Message + " " + ex.StackTrace, ex);
                    }
                }
            }

            LogHelper.For(this).Info("Sent " + sent + " shipment confirmations");
        }

        protected virtual IList<Shipment> GetShipments(IUnitOfWork unitOfWork, DateTime? lookBackDate = null)
        {
            // Eager-loads packages because SendForAllShipments and BuildModel read
            // ShipmentPackages on each shipment; only shipments not yet emailed are selected.
            var shipments = unitOfWork.GetRepository<Shipment>().GetTable()
                .Include(m => m.ShipmentPackages)
                .Where(s => s.EmailSentDate == null);

            if (lookBackDate.HasValue)
            {
                // The bound is inclusive: a shipment dated exactly at lookBackDate is included.
                shipments = shipments.Where(s => s.ShipmentDate >= lookBackDate.Value);
            }

            return shipments.ToList();
        }

        /// <summary>
        /// Returns true when any package has at least one line with QtyShipped above zero; a
        /// shipment with no packages returns false. The loop keeps scanning after a match, which
        /// does not change the result.
        /// </summary>
        protected virtual bool HasShipments(Shipment shipment)
        {
            var hasShipments = false;

            foreach (var package in shipment.ShipmentPackages)
            {
                if (package.ShipmentPackageLines.Any(line => line.QtyShipped > 0))
                {
                    hasShipments = true;
                }
            }

            return hasShipments;
        }

        protected virtual dynamic BuildModel(IUnitOfWork unitOfWork, Shipment shipment)
        {
            // With both order numbers blank no order can be matched, so null is returned before
            // any query runs.
            var webOrderNumberIsBlank = shipment.WebOrderNumber.IsBlank();
            var erpOrderNumberIsBlank = shipment.ErpOrderNumber.IsBlank();
            if (webOrderNumberIsBlank && erpOrderNumberIsBlank)
            {
                return null;
            }

            // Takes the first order matching either the web order number or the ERP order number;
            // ShipVia and Currency are loaded for the ship code and currency formatting below.
            var customerOrder = unitOfWork.GetRepository<CustomerOrder>().GetTable()
                .Include(m => m.ShipVia)
                .Include(m => m.Currency)
                .FirstOrDefault(co =>
                    (!webOrderNumberIsBlank && co.OrderNumber == shipment.WebOrderNumber) ||
                    (!erpOrderNumberIsBlank && co.ErpOrderNumber == shipment.ErpOrderNumber));
            if (customerOrder == null)
            {
                return null;
            }

            dynamic model = new ExpandoObject();

            // One tracking URL per package, in package order.
            model.TrackingItems = shipment.ShipmentPackages.Count <= 0 ? new List<string>() : shipment.ShipmentPackages.Select(sp => this.ShipmentPackageUtilities.TrackingUrl(sp)).ToList();

            var user = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(customerOrder.PlacedByUserName);
            model.PONumber = customerOrder.CustomerPO;

            // User contact details are used only when the order has a placed-by user name that
            // resolves to a profile. Otherwise a fixed name, an empty email and the bill-to phone
            // are used, and OrderedByFax is left unset on the model.
            if (customerOrder.PlacedByUserName.Length > 0 && user != null)
            {
                model.OrderedByName = user.GetDisplayName();
                model.OrderedByEmail = user.Email;
                model.OrderedByPhone = user.Phone;
                model.OrderedByFax = user.Fax;
            }
            else
            {
                model.OrderedByName = "WelroVia";
                model.OrderedByEmail = string.Empty;
                model.OrderedByPhone = customerOrder.BTPhone;
            }

            // Base link built from the order website's default domain; it is reused for the order
            // link and the logo path.
            var websiteLink = "https://" + customerOrder.Website.GetDefaultDomainName();
            // Prefers the ERP order number: an order with ERP number "E100" and order number "W5"
            // links with orderNumber=E100, and with a blank ERP number it links with W5.
            model.OrderLink = websiteLink + "/MyAccount/Orders/Details?orderNumber=" + (customerOrder.ErpOrderNumber.IsNotBlank() ? customerOrder.ErpOrderNumber : customerOrder.OrderNumber);

            // The shipment date is converted to UTC before taking the short date, while the order
            // date below uses its own stored date part.
            model.ShipmentDate = shipment.ShipmentDate.UtcDateTime.ToShortDateString();
            model.OrderTerms = customerOrder.TermsCode;
            model.OrderNotes = customerOrder.Notes;
            model.OrderNumber = customerOrder.OrderNumber;
            model.ErpOrderNumber = customerOrder.ErpOrderNumber;
            model.OrderDate = customerOrder.OrderDate.Date.ToShortDateString();
            // Company name wins when present; otherwise first and last names are joined and
            // trimmed, so first "Ann" with a blank last name gives "Ann".
            model.BillingName = customerOrder.BTCompanyName.IsBlank() ? (customerOrder.BTFirstName + " " + customerOrder.BTLastName).Trim() : customerOrder.BTCompanyName;
            model.BillingAddress = this.HtmlBillingAddress(customerOrder);
            model.ShippingName = customerOrder.STCompanyName.IsBlank() ? (customerOrder.STFirstName + " " + customerOrder.STLastName).Trim() : customerOrder.STCompanyName;
            model.ShippingAddress = this.HtmlShippingAddress(customerOrder);

            // Every money value is formatted with the order's currency; TotalTax adds state and
            // local tax before formatting.
            model.LocalTax = this.CurrencyFormatProvider.GetString(customerOrder.LocalTax, customerOrder.Currency);
            model.StateTax = this.CurrencyFormatProvider.GetString(customerOrder.StateTax, customerOrder.Currency);
            model.TotalTax = this.CurrencyFormatProvider.GetString(customerOrder.StateTax + customerOrder.LocalTax, customerOrder.Currency);
            model.Handling = this.CurrencyFormatProvider.GetString(customerOrder.HandlingCharges, customerOrder.Currency);
            model.Shipping = this.CurrencyFormatProvider.GetString(customerOrder.ShippingCharges, customerOrder.Currency);
            model.ShippingAndHandling = this.CurrencyFormatProvider.GetString(this.CustomerOrderUtilities.GetShippingAndHandling(customerOrder), customerOrder.Currency);
            model.MerchandiseTotal = this.CurrencyFormatProvider.GetString(this.CustomerOrderUtilities.GetOrderSubTotal(customerOrder), customerOrder.Currency);
            // OrderTotal is the subtotal after order discounts, while GrandTotal is the full order
            // total from CustomerOrderUtilities.
            model.OrderTotal = this.OrderTotalDisplay(customerOrder);
            model.GrandTotal = this.OrderGrandTotalDisplay(customerOrder);

            // Empty ship code when the order has no ShipVia.
            model.ShipCode = customerOrder.ShipVia == null ? string.Empty : customerOrder.ShipVia.ShipCode;

            model.LogoImagePath = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(customerOrder.Website.Id, websiteLink);

            // ShipmentPackages and ShipmentPackagesCount are set on the model only when the
            // package collection is loaded.
            if (shipment.ShipmentPackages != null)
            {
                model.ShipmentPackages = this.PopulateShipmentPackages(unitOfWork, shipment.ShipmentPackages);
                model.ShipmentPackagesCount = shipment.ShipmentPackages.Count;
            }

            // Counts package lines, not packages: two packages with 3 lines and null lines give 3.
            var packageCount = 0;
            foreach (var shipmentPackage in shipment.ShipmentPackages)
            {
                packageCount += shipmentPackage.ShipmentPackageLines?.Count ?? 0;
            }
            model.PackageCount = packageCount;

            return model;
        }

        /// <summary>
        /// Each non-blank address line becomes a trimmed line followed by a break tag, then city,
        /// state and postal code follow, e.g. "1 Main St&lt;br /&gt;Springfield, IL 62701".
        /// </summary>
        public string HtmlBillingAddress(CustomerOrder customerOrder)
        {
            return this.AddressFormatter(customerOrder.BTAddress1) +
                   this.AddressFormatter(customerOrder.BTAddress2) +
                   this.AddressFormatter(customerOrder.BTAddress3) +
                   this.AddressFormatter(customerOrder.BTAddress4) +
                   customerOrder.BTCity.Trim() + ", " + customerOrder.BTState.Trim() + " " + customerOrder.BTPostalCode.Trim();
        }

        /// <summary>
        /// Same layout as the billing address, built from the ship-to fields.
        /// </summary>
        public string HtmlShippingAddress(CustomerOrder customerOrder)
        {
            return this.AddressFormatter(customerOrder.STAddress1) +
                   this.AddressFormatter(customerOrder.STAddress2) +
                   this.AddressFormatter(customerOrder.STAddress3) +
                   this.AddressFormatter(customerOrder.STAddress4) +
                   customerOrder.STCity.Trim() + ", " + customerOrder.STState.Trim() + " " + customerOrder.STPostalCode.Trim();
        }

        public string OrderTotalDisplay(CustomerOrder customerOrder)
        {
            var orderSubTotal = this.CustomerOrderUtilities.GetOrderSubtotalWithOrderDiscounts(customerOrder);
            return this.CurrencyFormatProvider.GetString(orderSubTotal, customerOrder.Currency);
        }

        public string OrderGrandTotalDisplay(CustomerOrder customerOrder)
        {
            var grandTotal = this.CustomerOrderUtilities.GetOrderTotal(customerOrder);
            return this.CurrencyFormatProvider.GetString(grandTotal, customerOrder.Currency);
        }

        /// <summary>
        /// Whitespace-only fields yield an empty string so blank address lines add no break tag.
        /// </summary>
        private string AddressFormatter(string addressField)
        {
            return addressField.Trim().Length != 0
                ? addressField.Trim() + "<br />"
                : string.Empty;
        }

        /// <summary>
        /// Returns one ExpandoObject per package, each with a ShipmentPackageLines entry added when
        /// the package's lines are loaded.
        /// </summary>
        private IList<ExpandoObject> PopulateShipmentPackages(IUnitOfWork unitOfWork, ICollection<ShipmentPackage> shipmentPackages)
        {
            var shipmentPackagesList = new List<ExpandoObject>();
            foreach (var shipmentPackage in shipmentPackages)
            {
                // The mapper copies the package into an ExpandoObject so template-only members can
                // be added to it.
                dynamic package = this.ObjectToObjectMapper.Map<ShipmentPackage, ExpandoObject>(shipmentPackage);

                if (shipmentPackage.ShipmentPackageLines != null)
                {
                    package.ShipmentPackageLines = this.PopulateShipmentPackageLines(unitOfWork, shipmentPackage.ShipmentPackageLines);
                }

                shipmentPackagesList.Add(package);
            }

            return shipmentPackagesList;
        }

        private IList<Dictionary<string, object>> PopulateShipmentPackageLines(IUnitOfWork unitOfWork,
            ICollection<ShipmentPackageLine> shipmentPackageLines)
        {
            var shipmentPackageLinesList = new List<Dictionary<string, object>>();
            // Read-only query without tracking; each package line below runs its own lookup
            // against it.
            var orderLineRepository = unitOfWork.GetRepository<OrderLine>().GetTableAsNoTracking();

            foreach (var shipmentPackageLine in shipmentPackageLines)
            {
                // Lines whose order line cannot be found are dropped from the email instead of
                // failing the shipment.
                var orderLine = orderLineRepository.FirstOrDefault(o => o.Id == shipmentPackageLine.OrderLineId);
                if (orderLine == null)
                {
                    continue;
                }

                // Keys here are the names the template reads; quantities are rounded to two
                // decimals, so 3.456 becomes 3.46.
                var packageLine = new Dictionary<string, object>
                {
                    ["ErpNumber"] = orderLine.Product.ErpNumber,
                    ["Description"] = orderLine.Description,
                    ["QtyOrdered"] = System.Math.Round(orderLine.QtyOrdered, 2),
                    ["QtyShipped"] = System.Math.Round(shipmentPackageLine.QtyShipped, 2),
                    ["UnitOfMeasure"] = orderLine.UnitOfMeasure,
                };

                shipmentPackageLinesList.Add(packageLine);
            }

            return shipmentPackageLinesList;
        }
    }
}
