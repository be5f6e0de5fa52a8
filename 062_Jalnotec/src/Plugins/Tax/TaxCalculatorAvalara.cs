/*
 * Computes and posts sales tax through the AvaTax REST client. CalculateTax and PostTax both run
 * the store-pickup and address check in PreFunctionCheck. Both then build a TransactionBuilder
 * from the order with GetTransactionBuilderFromOrder and send it only when at least one line
 * survived filtering. CalculateTax sends a SalesOrder document and writes the returned total to
 * StateTax. PostTax sends a committed SalesInvoice and leaves the order unchanged. The client is
 * created on first use and reused for the instance's lifetime, with environment and credentials
 * read from AvalaraSettings.
 */
using System;
using System.Linq;
using System.Web;
using Avalara.AvaTax.RestClient;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Plugins.Tax;
using Newtonsoft.Json;

namespace Jalnotec.Plugins.Tax
{
    /// <summary>
    /// Registered under the name "Avalara", the name a named dependency lookup such as
    /// TaxCalculatorFactory.GetTaxCalculator uses to resolve it.
    /// </summary>
    [DependencyName("Avalara")]
    public class TaxCalculatorAvalara : ITaxCalculator
    {
        IProductUtilities productUtilities;
        /// <summary>
        /// Fault sub-codes in an AvaTax error that count as a bad destination address; CalculateTax
        /// turns a match into an HTTP 400 with the invalid-address message.
        /// </summary>
        private readonly string[] addressErrorMessages = { "Destination Address Required.", "Country Required For Destination Address." };
        /// <summary>
        /// Error codes checked alongside the messages above; a detail that matches either list
        /// counts as an address problem.
        /// </summary>
        private readonly ErrorCodeId[] addressErrorCodes = { ErrorCodeId.AddressRequired, ErrorCodeId.AddressRequired, ErrorCodeId.FailedToValidate };
        private AvaTaxClient avaTaxClient;

        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly AvalaraSettings AvalaraSettings;
        protected readonly TaxesSettings TaxesSettings;

        public TaxCalculatorAvalara(IOrderLineUtilities orderLineUtilities, ICustomerOrderUtilities customerOrderUtilities, IProductUtilities productUtilities, AvalaraSettings avalaraSettings, TaxesSettings taxesSettings)
        {
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.productUtilities = productUtilities;
            this.AvalaraSettings = avalaraSettings;
            this.TaxesSettings = taxesSettings;
        }

        /// <summary>
        /// Built on first access by GetConfiguredTaxClient and cached in the field. If
        /// configuration is incomplete, nothing is cached and the exception is thrown again on
        /// every access.
        /// </summary>
        private AvaTaxClient AvaTaxClient => avaTaxClient ?? (avaTaxClient = GetConfiguredTaxClient());

        /// <summary>
        /// Reports its result as text rather than throwing. Any failure, including missing
        /// credentials raised while the client is first built, is logged and described in the
        /// returned message.
        /// </summary>
        public string TestConnection()
        {
            try
            {
                AvaTaxClient.Ping();
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error("Exception while testing Avalara connection: " + ex.Message, ex);
                return "Test connection to Avalara failed: " + ex.Message;
            }

            return "Test connection to Avalara was successful.";
        }

        public void CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder)
        {
            // Orders that are neither quotes nor jobs and whose lines all require a quote get zero
            // tax and no call to Avalara. All is true for an order with no lines, so an empty
            // order also stops here with StateTax 0.
            if (customerOrder.Type != "Quote" && customerOrder.Type != "Job" && customerOrder.OrderLines.All(ol => productUtilities.IsQuoteRequired(ol.Product))) 
            {
                customerOrder.StateTax = 0.0M;
                return;
            }

            // Without a website the order is left untouched, including any earlier StateTax.
            if (customerOrder.Website == null)
                return;

            // A blank entity-use code zeroes StateTax but does not stop the calculation; the
            // request below still runs and overwrites StateTax when there are lines to send.
            if (customerOrder.TaxCode1.IsBlank()) 
            {
                customerOrder.StateTax = 0.0M;
            }

            bool storePickup;
            // False for a shipped order with no ship-to street line; then nothing is sent and the
            // existing tax values stay.
            if (!PreFunctionCheck(customerOrder, out storePickup))
                return;

            TransactionBuilder transactionBuilderFromOrder = GetTransactionBuilderFromOrder(originAddress, customerOrder, storePickup, DocumentType.SalesOrder);
            CreateTransactionModel createTransactionModel = transactionBuilderFromOrder.GetCreateTransactionModel();
            // Every line may be filtered out by IsOrderLineValid, and store-pickup orders get no
            // freight line, so the model can be empty; in that case no request is made.
            if (!createTransactionModel.lines.Any()) 
            {
                LogHelper.For(this).Info("No lines to process.", "TaxCalculator_Avalara");
            }
            else 
            {
                try 
                {
                    // Reset before the call so that, if Create throws, the order holds zero tax
                    // and TaxCalculated false rather than a stale amount.
                    customerOrder.StateTax = 0.0M;
                    customerOrder.TaxCalculated = false;
                    TransactionModel transactionModel = transactionBuilderFromOrder.Create();
                    if (AvalaraSettings.LogTransactions) 
                    {
                        LogHelper.For(this).Info(string.Format("CalculateTax request: {0} {1} Response: {2}", createTransactionModel, Environment.NewLine, SerializeObject(transactionModel)), "TaxCalculator_Avalara");
                    }
                    // A null total from the service becomes 0.
                    customerOrder.StateTax = transactionModel.totalTaxCalculated.GetValueOrDefault();
                    customerOrder.TaxCalculated = true;
                }
                catch (Exception ex) when (ex is AvaTaxError) 
                {
                    // Service-reported errors land here; other exceptions go to the general
                    // handler below. If any detail's fault sub-code or code matches the address
                    // lists, an HTTP 400 is thrown so the caller sees an address problem. Any
                    // other AvaTax error is logged and rethrown unchanged.
                    var avaTaxError = (AvaTaxError) ex;
                    LogHelper.For(this).Error(avaTaxError.error.error.message ?? "", "TaxCalculator_Avalara");
                    if (avaTaxError.error.error.details != null && avaTaxError.error.error.details.Any(o => addressErrorMessages.Contains(o.faultSubCode) || addressErrorCodes.Any(p => p == o.code))) 
                    {
                        throw new HttpException(400, TaxCalculatorMessages.InvalidAddress);
                    }
                    LogHelper.For(this).Error("Error running Avalara GetTax method: " + ex.Message, ex, "TaxCalculator_Avalara");
                    throw;
                }
                catch (Exception ex3) 
                {
                    LogHelper.For(this).Error("Error running Avalara GetTax method: " + ex3.Message, ex3, "TaxCalculator_Avalara");
                    throw;
                }
            }
        }

        /// <summary>
        /// Does nothing when posting is disabled in settings. Unlike CalculateTax, it has no
        /// quote-required or website checks and does not update the order.
        /// </summary>
        public void PostTax(OriginAddress originAddress, CustomerOrder customerOrder) 
        {
            if (!AvalaraSettings.PostTaxes)
            {
                return;
            }

            bool storePickup;
            if (!PreFunctionCheck(customerOrder, out storePickup))
                return;

            // SalesInvoice makes GetTransactionBuilderFromOrder add WithCommit, so the transaction
            // is created as committed.
            var transactionBuilderFromOrder = GetTransactionBuilderFromOrder(originAddress, customerOrder, storePickup, DocumentType.SalesInvoice);
            var createTransactionModel = transactionBuilderFromOrder.GetCreateTransactionModel();
            if (!createTransactionModel.lines.Any()) 
            {
                LogHelper.For(this).Info("No lines to process.", "TaxCalculator_Avalara");
            }
            else 
            {
                try
                {
                    var transactionModel = transactionBuilderFromOrder.Create();
                    if (AvalaraSettings.LogTransactions)
                    {
                        LogHelper.For(this).Info(string.Format("Post request: {0} {1} Response: {2}", createTransactionModel, Environment.NewLine, SerializeObject(transactionModel)), "TaxCalculator_Avalara");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.For(this).Error("Error running Avalara PostTax method: " + ex.Message, ex, "TaxCalculator_Avalara");
                    throw;
                }
            }
        }

        /// <summary>
        /// Decides whether tax can be computed and whether the order is a store pickup. Pickup is
        /// detected by comparing the ship-via code with TaxesSettings.StorePickupShipCode, ignoring
        /// case under the current culture. An order with no ShipVia counts as not pickup and still
        /// passes, even without a ship-to address. Only a non-pickup order that has a ShipVia and a
        /// blank STAddress1 is rejected.
        /// </summary>
        private bool PreFunctionCheck(CustomerOrder customerOrder, out bool storePickup)
        {
            storePickup = false;
            if (customerOrder.ShipVia != null)
            {
                storePickup = string.Equals(customerOrder.ShipVia.ShipCode, TaxesSettings.StorePickupShipCode, StringComparison.CurrentCultureIgnoreCase);
                if (!storePickup && string.IsNullOrEmpty(customerOrder.STAddress1))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Throws InvalidOperationException if either the account or the license is blank, so
        /// callers hit the failure on first use of AvaTaxClient. SendLiveTransaction selects
        /// Production; otherwise Sandbox is used.
        /// </summary>
        protected virtual AvaTaxClient GetConfiguredTaxClient()
        {
            string taxServiceAccount = AvalaraSettings.TaxServiceAccount;
            string taxServiceLicense = AvalaraSettings.TaxServiceLicense;
            AvaTaxEnvironment type;
            if (taxServiceAccount.IsBlank() || taxServiceLicense.IsBlank())
            {
                LogHelper.For(this).Error("Avalara Tax Client is not configured completely in Commerce App Settings", "TaxCalculator_Avalara");
                throw new InvalidOperationException("Avalara Tax Client is not configured completely in Commerce App Settings");
            }
            if (AvalaraSettings.SendLiveTransaction)
                type = AvaTaxEnvironment.Production;
            else
                type = AvaTaxEnvironment.Sandbox;
            return new AvaTaxClient("JalnoTec eCommerce", "1.0", Environment.MachineName, type, null).WithSecurity(taxServiceAccount, taxServiceLicense);
        }

        /// <summary>
        /// Sends the origin country's two-letter ISO code, or null when the origin has no country.
        /// </summary>
        private static void CopyAddress(TransactionBuilder transactionBuilder, TransactionAddressType type, OriginAddress originAddress) 
        {
            transactionBuilder.WithAddress(type, originAddress.Address1, originAddress.Address2, originAddress.Address3, originAddress.City, originAddress.Region, originAddress.PostalCode, originAddress.Country?.IsoCode2);
        }

        /// <summary>
        /// Resolves the country code in order. First it tries a Country entity whose Name equals
        /// STCountry, then the ship-to's Country, taking its IsoCode2. If both are missing, or that
        /// code is null, the raw STCountry text is sent. The lookup goes through the global
        /// DependencyLocator and queries the Country table on every call.
        /// </summary>
        private static void CopyAddress(TransactionBuilder transactionBuilder, TransactionAddressType type, CustomerOrder customerOrder) 
        {
            transactionBuilder.WithAddress(type, customerOrder.STAddress1, customerOrder.STAddress2, customerOrder.STAddress3, customerOrder.STCity, customerOrder.STState, customerOrder.STPostalCode, (DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<Country>().GetTable().FirstOrDefault(c => c.Name == customerOrder.STCountry) ?? customerOrder.ShipTo?.Country)?.IsoCode2 ?? customerOrder.STCountry);
        }

        /// <summary>
        /// Splits promotion discounts between the order and freight. Example: order discount 10,
        /// shipping discount 5. With DiscountFreightOnOrder on, the result is (15, 0, true) and
        /// freight is reduced through the document discount. With it off, the result is (10, 5,
        /// false) and the 5 is taken off the freight line directly. The flag is false when the
        /// shipping discount is 0, even with the setting on.
        /// </summary>
        private (decimal discount, decimal shippingDiscount, bool discountFreightOnOrder) GetDiscount(CustomerOrder customerOrder) 
        {
            var discountFreightOnOrder = AvalaraSettings.DiscountFreightOnOrder;
            var discount = CustomerOrderUtilities.GetPromotionOrderDiscountTotal(customerOrder);
            var shippingDiscount = CustomerOrderUtilities.GetPromotionShippingDiscountTotal(customerOrder);
            decimal valueTuple;
            if (discountFreightOnOrder) 
            {
                discount += shippingDiscount;
                valueTuple = 0M;
            }
            else
                valueTuple = shippingDiscount;
            return (discount, valueTuple, discountFreightOnOrder && shippingDiscount > 0M);
        }

        /// <summary>
        /// Only Address1 is checked; if it is blank, CalculateTax and PostTax both stop with an
        /// exception before any request is built.
        /// </summary>
        private static void ValidateOriginAddress(OriginAddress originAddress) 
        {
            if (originAddress.Address1.IsBlank()) 
            {
                throw new InvalidOperationException("The origin address for tax purposes does not have a proper address. In order to calculate tax this must be set up.");
            }
        }

        /// <summary>
        /// A line is left out if it needs a quote on an order that is neither a quote nor a job, is
        /// voided, belongs to a release after the first, or is inactive according to
        /// OrderLineUtilities.
        /// </summary>
        private bool IsOrderLineValid(CustomerOrder customerOrder, OrderLine orderLine) 
        {
            if (customerOrder.Type != "Quote" && customerOrder.Type != "Job" && productUtilities.IsQuoteRequired(orderLine.Product))
                return false;
            var isActive = OrderLineUtilities.GetIsActive(orderLine);
            return !(orderLine.Status == "Void" || orderLine.Release > 1 || !isActive);
        }

        /// <summary>
        /// Assembles the whole request: header fields, addresses, one item per valid order line,
        /// then freight and handling items. The builder holds the client, so calling Create on it
        /// sends the request.
        /// </summary>
        protected virtual TransactionBuilder GetTransactionBuilderFromOrder(OriginAddress originAddress, CustomerOrder customerOrder, bool storePickup, DocumentType requestDocType) 
        {
            ValidateOriginAddress(originAddress);
            var discountInfo = GetDiscount(customerOrder);
            var discount = discountInfo.discount;
            var shippingDiscount = discountInfo.shippingDiscount;
            var discountFreightOnOrder = discountInfo.discountFreightOnOrder;
            // The customer number is sent as the Avalara customer code; the order number is sent
            // below as the purchase order number.
            var transactionBuilder = new TransactionBuilder(AvaTaxClient, AvalaraSettings.CompanyCode, requestDocType, customerOrder.CustomerNumber);

            transactionBuilder.WithDate(customerOrder.OrderDate.UtcDateTime).WithPurchaseOrderNumber(customerOrder.OrderNumber).WithDiscountAmount(discount).WithEntityUseCode(customerOrder.TaxCode1).WithCurrencyCode(customerOrder.Currency?.CurrencyCode ?? string.Empty);

            if (requestDocType == DocumentType.SalesInvoice) 
            {
                transactionBuilder.WithCommit();
            }
            // Store pickup sends only the origin as a single location. Otherwise ship-from is the
            // origin and ship-to is the order's address.
            if (storePickup) 
            {
                CopyAddress(transactionBuilder, TransactionAddressType.SingleLocation, originAddress);
            }
            else 
            {
                CopyAddress(transactionBuilder, TransactionAddressType.ShipFrom, originAddress);
                CopyAddress(transactionBuilder, TransactionAddressType.ShipTo, customerOrder);
            }
            foreach (var line in customerOrder.OrderLines.Where(line => IsOrderLineValid(customerOrder, line))) 
            {
                // The amount is the line's total net price, not a unit price. Every line is marked
                // discountable whenever there is any order-level discount, so the document
                // discount is spread across them.
                transactionBuilder.WithLineItem(OrderLineUtilities.GetTotalNetPrice(line), line.QtyOrdered, line.TaxCode1, line.Product.ShortDescription, line.Product.ErpNumber, line.Line.ToString()).WithItemDiscount(discount != 0.0M);
            }
            if (!storePickup) 
            {
                // Freight is added unless every order line, valid or not, has tax code "NT". It is
                // sent as one unit of ShippingCharges minus the separate shipping discount. It is
                // marked discountable only when the freight discount was folded into the document
                // discount.
                if (customerOrder.OrderLines.Any(o => o.TaxCode1 != "NT")) 
                {
                    transactionBuilder.WithLineItem(customerOrder.ShippingCharges - shippingDiscount, 1.0M, AvalaraSettings.FreightTaxCode, "Freight", "Freight", "Freight").WithItemDiscount(discountFreightOnOrder);
                }
            }
            // Handling is sent only when handling tax is enabled and the charge is positive; it is
            // not marked for the document discount.
            if (AvalaraSettings.TaxHandling && customerOrder.HandlingCharges > 0.0M) 
            {
                transactionBuilder.WithLineItem(customerOrder.HandlingCharges, 1.0M, AvalaraSettings.HandlingTaxCode, "Handling", "Handling", "Handling");
            }
            return transactionBuilder;
        }
        
        /// <summary>
        /// Indented JSON, used only in the transaction log entries.
        /// </summary>
        protected virtual string SerializeObject(object value) 
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Formatting = Formatting.Indented;
            return JsonConvert.SerializeObject(value, settings);
        }
    }
}
