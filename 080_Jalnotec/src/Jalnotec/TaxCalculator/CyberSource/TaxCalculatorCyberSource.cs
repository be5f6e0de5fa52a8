/*
 * Computes an order's tax by building a CyberSource SOAP RequestMessage from the order, its
 * bill-to and ship-to addresses, the origin address and the qualifying order lines. The message is
 * sent with SoapClient.RunTransaction, and the reply's total is written into StateTax.
 * CalculateTax first zeroes StateTax and then calls the Populate methods, each of which fills its
 * own part of the request. Settings and the unit of work are captured once in the constructor and
 * shared by all later calls on the instance. PostTax does nothing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;
using CyberSource.Clients;
using CyberSource.Clients.SoapServiceReference;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Data.Entities;
using Jalnotec.TaxCalculator.CyberSource.SystemSettings;

namespace Jalnotec.TaxCalculator.CyberSource
{
    /// <summary>
    /// CyberSource Tax Calculator Implementation
    /// </summary>
    [DependencyName("CyberSource")]
    public class TaxCalculatorCyberSource : ITaxCalculator
    {
        /// <summary>
        /// Copied from the settings at construction, so a setting changed later does not reach an
        /// instance that already exists.
        /// </summary>
        protected readonly string MerchantId;
        protected readonly string MerchantReferenceCode;
        protected readonly string SellerRegistration;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IOrderLineUtilities OrderLineUtilities;

        public TaxCalculatorCyberSource(
            System.Lazy<IUnitOfWorkFactory> unitOfWorkFactory,
            IOrderLineUtilities orderLineUtilities, CyberSourceTaxSettings cyberSourceTaxSettings)
        {
            this.OrderLineUtilities = orderLineUtilities;
            // Forces the lazy factory during construction; this single unit of work serves every
            // country lookup made by the Populate methods.
            this.UnitOfWork = unitOfWorkFactory.Value.GetUnitOfWork();

            this.MerchantId = cyberSourceTaxSettings.MerchantId;
            this.MerchantReferenceCode = cyberSourceTaxSettings.MerchantReferenceCode;
            this.SellerRegistration = cyberSourceTaxSettings.SellerRegistration;
        }

        /// <summary>
        /// Calculate tax for a customer order
        /// </summary>
        public virtual void CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder)
        {
            var website = customerOrder.Website;

            // Reset before anything can fail, so an exception or a non-accepted reply leaves the
            // order with zero state tax.
            customerOrder.StateTax = decimal.Zero;

            var request = new RequestMessage
            {
                taxService = new TaxService { run = "true", sellerRegistration = this.SellerRegistration },
                merchantReferenceCode = this.MerchantReferenceCode,
                merchantID = this.MerchantId
            };

            // Each call assigns a separate member of the request (billTo, shipTo, shipFrom,
            // purchaseTotals, item), so their order does not matter, but all must run before the
            // transaction is sent.
            this.PopulateBillTo(request, website, customerOrder);
            this.PopulateShipTo(request, website, customerOrder);
            this.PopulateShipFrom(request, originAddress);
            this.PopulatePurchaseTotals(request, website, customerOrder);
            this.PopulateOrderLines(request, website, customerOrder);

            try
            {
                // Logged before sending, so the request is recorded even when RunTransaction
                // throws.
                this.SerializeAndLog(request, "CyberSource Tax Request: ");

                var reply = SoapClient.RunTransaction(request);

                this.SerializeAndLog(reply, "CyberSource Tax Response: ");

                // Any other decision leaves StateTax at zero and leaves TaxCalculated unchanged.
                if (reply.decision.Equals("ACCEPT", System.StringComparison.OrdinalIgnoreCase))
                {
                    decimal totalTax;
                    // A missing or unparsable amount is not treated as a failure: TryParse yields
                    // zero and the order is still marked as calculated. Parsing uses the invariant
                    // culture.
                    decimal.TryParse(reply.taxReply.totalTaxAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out totalTax);
                    customerOrder.StateTax = totalTax;
                    customerOrder.TaxCalculated = true;
                }
            }
            catch (CryptographicException exception) when (exception.Message.Contains("cannot find the path specified"))
            {
                throw new CryptographicException(
                    "Unable to find CyberSource p12 file. The file directory is defined by the appsetting 'cybs.keysDirectory' and the filename is defined by CyberSourceTaxSettings.MerchantId with a '.p12' appended.[cybs.keysDirectory]/[CyberSourceTaxSettings.MerchantId].p12 If the issue persists see https://stackoverflow.com/questions/14263457",
                    exception);
            }
        }

        /// <summary>
        /// Deliberately empty: this calculator has no step to run after the order is placed, so
        /// calling it has no effect.
        /// </summary>
        public void PostTax(OriginAddress originAddress, CustomerOrder customerOrder)
        {
        }

        /// <summary>
        /// Populate the Billing Info
        /// </summary>
        protected virtual void PopulateBillTo(RequestMessage request, Website webSite, CustomerOrder customerOrder)
        {
            // Matches the country by name against BTCountry; when nothing matches, the ISO code
            // sent is null. Empty street lines become string.Empty, while city, postal code and
            // state pass through as they are, nulls included.
            var country = UnitOfWork.GetRepository<Country>().GetTable()
                .FirstOrDefault(c => c.Name == customerOrder.BTCountry);

            request.billTo = new BillTo
            {
                country = (country != null) ? country.IsoCode2 : null,
                city = customerOrder.BTCity,
                postalCode = customerOrder.BTPostalCode,
                state = customerOrder.BTState,
                street1 = string.IsNullOrEmpty(customerOrder.BTAddress1) ? string.Empty : customerOrder.BTAddress1,
                street2 = string.IsNullOrEmpty(customerOrder.BTAddress2) ? string.Empty : customerOrder.BTAddress2,
                street3 = string.IsNullOrEmpty(customerOrder.BTAddress3) ? string.Empty : customerOrder.BTAddress3,
                street4 = string.IsNullOrEmpty(customerOrder.BTAddress4) ? string.Empty : customerOrder.BTAddress4
            };
        }

        /// <summary>
        /// Populate the Shipping Info
        /// </summary>
        protected virtual void PopulateShipTo(RequestMessage request, Website webSite, CustomerOrder customerOrder)
        {
            // Same as the bill-to lookup, but keyed on STCountry.
            var country = UnitOfWork.GetRepository<Country>().GetTable()
                .FirstOrDefault(c => c.Name == customerOrder.STCountry);
            request.shipTo = new ShipTo
            {
                country = (country != null) ? country.IsoCode2 : null,
                city = customerOrder.STCity,
                postalCode = customerOrder.STPostalCode,
                state = customerOrder.STState,
                street1 = string.IsNullOrEmpty(customerOrder.STAddress1) ? string.Empty : customerOrder.STAddress1,
                street2 = string.IsNullOrEmpty(customerOrder.STAddress2) ? string.Empty : customerOrder.STAddress2,
                street3 = string.IsNullOrEmpty(customerOrder.STAddress3) ? string.Empty : customerOrder.STAddress3,
                street4 = string.IsNullOrEmpty(customerOrder.STAddress4) ? string.Empty : customerOrder.STAddress4
            };
        }

        /// <summary>
        /// Populate the Ship From Info
        /// </summary>
        protected virtual void PopulateShipFrom(RequestMessage request, OriginAddress originAddress)
        {
            // Values pass through unchanged, nulls included; only three street lines exist, and
            // the country is null when the origin has no Country.
            request.shipFrom = new ShipFrom
            {
                street1 = originAddress.Address1,
                street2 = originAddress.Address2,
                street3 = originAddress.Address3,
                city = originAddress.City,
                state = originAddress.Region,
                postalCode = originAddress.PostalCode,
                country = originAddress.Country?.IsoCode2
            };
        }

        /// <summary>
        /// Populate Purchase Totals
        /// </summary>
        protected virtual void PopulatePurchaseTotals(RequestMessage request, Website webSite,
            CustomerOrder customerOrder)
        {
			// Only the currency is sent here; prices travel per item. The currency is null when
			// the order has no Currency.
			var purchaseTotals = new PurchaseTotals
			{
				currency = customerOrder.Currency?.CurrencyCode
			};
			
			request.purchaseTotals = purchaseTotals;
        }

        /// <summary>
        /// Populates the order line information
        /// </summary>
        protected virtual void PopulateOrderLines(RequestMessage request, Website website, CustomerOrder customerOrder)
        {
            // Used both to size the array and to filter the loop, so the two always agree. For
            // lines with quantity 2, quantity 0 and a promotion item, only the first qualifies,
            // giving an array of length 1. A product that requires a quote counts only when the
            // order's Type is "Quote".
            bool IsValidOrderLine(OrderLine orderLine)
            {
                return orderLine.QtyOrdered > decimal.Zero
                    && !orderLine.IsPromotionItem
                    && this.OrderLineUtilities.GetIsActive(orderLine)
                    && (customerOrder.Type == "Quote" || !orderLine.Product.IsQuoteRequired);
            }

            // Sized to exactly the qualifying lines, so the consecutive index fills every slot
            // with no null gaps.
            request.item = new Item[customerOrder.OrderLines.Count(o => IsValidOrderLine(o))];

            var index = 0;
            foreach (var orderLine in customerOrder.OrderLines)
            {
                if (!IsValidOrderLine(orderLine))
                {
                    continue;
                }

                // Keyed on the order's bill-to country, not on the line, so every line gets the
                // same acceptance country.
                var country = UnitOfWork.GetRepository<Country>().GetTable()
                    .FirstOrDefault(c => c.Name == customerOrder.BTCountry);

                // id is the 0-based position among qualifying lines. Convert.ToInt32 rounds to the
                // nearest integer with ties going to even, so a quantity of 2.5 is sent as 2 and
                // 1.5 as 2. The acceptance city, postal code and state come from the customer
                // record, and the state is sent as its Name.
                var item = new Item
                {
                    id = index.ToString(),
                    unitPrice = orderLine.UnitNetPrice.ToString(CultureInfo.InvariantCulture),
                    quantity = Convert.ToInt32(orderLine.QtyOrdered).ToString(CultureInfo.CurrentCulture),
                    productCode = orderLine.Product.ProductCode,
                    productName = orderLine.Product.ShortDescription,
                    productSKU = orderLine.Product.ErpNumber,
                    orderOriginCity = website.City,
                    orderOriginCountry = website.Country?.IsoCode2,
                    orderOriginPostalCode = website.PostalCode,
                    orderOriginState = website.State,
                    orderAcceptanceCountry = (country != null) ? country.IsoCode2 : null,
                    orderAcceptanceCity = customerOrder.Customer.City,
                    orderAcceptancePostalCode = customerOrder.Customer.PostalCode,
                    orderAcceptanceState = customerOrder.Customer.State?.Name
                };

                // Advances only for lines that were kept, which keeps index within the array sized
                // above.
                request.item[index++] = item;
            }
        }

        /// <summary>
        /// Uses the runtime type so one method serializes both RequestMessage and the reply; the
        /// XML goes to the debug log with source as its second argument.
        /// </summary>
        protected virtual void SerializeAndLog(object value, string source)
        {
            var serializer = new XmlSerializer(value.GetType());
            var requestWriter = new StringWriter();
            serializer.Serialize(requestWriter, value);
            LogHelper.For(this).Debug(requestWriter.ToString(), source);
        }
    }
}
