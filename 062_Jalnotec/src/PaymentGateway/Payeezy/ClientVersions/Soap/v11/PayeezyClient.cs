/*
 * Sends one transaction over the generated SOAP proxy and waits for the answer. DoRequest first
 * asks the request factory for a PayeezyRequest, passing the tokenExUtilities UseTokenExGateway
 * flag. It then builds a proxy aimed at the sandbox or production endpoint and lets
 * tokenExUtilities adjust that proxy for the transaction type. Next it copies the request into a
 * Transaction, adds optional level 2 and 3 data, blocks until the call returns, and copies
 * selected result fields into a PayeezyResponse.
 */
using System.Linq;
using System.ServiceModel;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto;
using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Factories;
using Jalnotec.PaymentGateway.Payeezy.PayeezyService;

namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11
{
    [DependencyName("Soap")]
    public sealed class PayeezyClient : IPayeezyClient, IDependency
    {
        private const string ProductionUrl = "https://api.globalgatewaye4.firstdata.com/transaction/v11";

        private const string SandboxUrl = "https://api.demo.globalgatewaye4.firstdata.com/transaction/v11";

        private readonly PayeezySettings payeezySettings;

        private readonly ITokenExUtilities tokenExUtilities;
        
        private readonly IPayeezyRequestFactory payeezyRequestFactory;

        public PayeezyClient(
            PayeezySettings payeezySettings, 
            ITokenExUtilities tokenExUtilities,
            IPayeezyRequestFactory payeezyRequestFactory)
        {
            this.payeezySettings = payeezySettings;
            this.tokenExUtilities = tokenExUtilities;
            this.payeezyRequestFactory = payeezyRequestFactory;
        }

        /// <summary>
        /// The gateway id and password come from settings on every call.
        /// </summary>
        public IPayeezyResponse DoRequest(SubmitTransactionParameter parameter)
        {
            PayeezyRequest payeezyRequest = payeezyRequestFactory
                .GetRequestFromTransaction(parameter, tokenExUtilities.UseTokenExGateway);
            
            ServiceSoapClient payeezySoapClient = GetPayeezySoapClient(payeezySettings.TestMode, parameter.TransactionType);

            // CreditCard is read with ?., so a request without a card leaves the card number,
            // name, expiry and CVV null. CVD_Presence_Ind is always "1", even when no CVV is
            // present. Transaction_Tag and Authorization_Num carry the references to an earlier
            // transaction.
            Transaction transactionRequest = new Transaction
            {
                ExactID = payeezySettings.GatewayId,
                Password = payeezySettings.GatewayPassword,
                Transaction_Type = payeezyRequest.TransactionType,
                Card_Number = payeezyRequest.CreditCard?.CardNumber,
                CardHoldersName = payeezyRequest.CreditCard?.CardHolderName,
                DollarAmount = payeezyRequest.Amount,
                Currency = payeezyRequest.CurrencyCode,
                Expiry_Date = payeezyRequest.CreditCard?.ExpirationDate,
                Transaction_Tag = payeezyRequest.TransactionTag,
                Authorization_Num = payeezyRequest.TransactionId,
                Customer_Ref = payeezyRequest.CustomerReferenceNumber,
                Reference_No = payeezyRequest.ReferenceNumber,
                VerificationStr1 = payeezyRequest.VerificationStr1,
                VerificationStr2 = payeezyRequest.CreditCard?.CVV,
                CVD_Presence_Ind = "1"
            };

            // Must run after the Transaction exists, because it fills in fields on that same
            // object.
            SetLevel2And3Data(payeezyRequest, transactionRequest);
            
            // Blocks the calling thread until the call completes. GetAwaiter().GetResult()
            // rethrows the call's own exception rather than an AggregateException. The result is
            // used without a null check.
            TransactionResult transactionResult = payeezySoapClient.SendAndCommitAsync(transactionRequest).GetAwaiter().GetResult().SendAndCommitResult;

            // Authorization_Num becomes TransactionId and Transaction_Approved becomes
            // TransactionStatus. Other result fields, such as Transaction_Error, AVS and CVV2, are
            // dropped.
            return new PayeezyResponse
            {
                TransactionId = transactionResult.Authorization_Num,
                TransactionTag = transactionResult.Transaction_Tag,
                TransactionType = transactionResult.Transaction_Type,
                TransactionStatus = transactionResult.Transaction_Approved,
                BankMessage = transactionResult.Bank_Message,
                BankResponseCode = transactionResult.Bank_Resp_Code,
                ECommerceResponseCode = transactionResult.EXact_Resp_Code,
                ECommerceResponseMessage = transactionResult.EXact_Message,
                TransarmorToken = transactionResult.TransarmorToken
            };
        }
        
        /// <summary>
        /// Creates a new proxy on each call. Its default endpoint is replaced before anything is
        /// sent.
        /// </summary>
        private ServiceSoapClient GetPayeezySoapClient(bool testMode, TransactionType transactionType)
        {
            ServiceSoapClient payeezySoapClient = new ServiceSoapClient();

            string url = testMode ? SandboxUrl : ProductionUrl;
            payeezySoapClient.Endpoint.Address = new EndpointAddress(url);

            // The proxy is cast to ClientBase<ServiceSoap> so the utilities can reconfigure it.
            // Whether anything changes depends on the transaction type.
            tokenExUtilities
                .SetUpTokenExIfNecessary((ClientBase<ServiceSoap>)payeezySoapClient, transactionType);

            return payeezySoapClient;
        }

        /// <summary>
        /// When Level3 is null this adds nothing at all, so Tax1Amount, the level 2 field, is only
        /// sent alongside level 3 data.
        /// </summary>
        private void SetLevel2And3Data(PayeezyRequest request, Transaction transactionRequest)
        {
            if (request.Level3 == null)
            {
                return;
            }
            
            // Amounts are formatted with two decimals, so 12.5 becomes "12.50"; the decimal
            // separator is always a period.
            transactionRequest.Tax1Amount = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", request.Tax1Amount);
            // ShipFromZip is copied as given, while the tax amount is formatted as "0.00".
            transactionRequest.Level3 = new Level3_Type
            {
                TaxAmount = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", request.Level3.TaxAmount),
                ShipFromZip = request.Level3.ShipFromZip
            };
            
            // Each ship-to string goes through Truncate with its own limit: 28 for the name and
            // address line, 20 for the customer number and city, 2 for state and country, 10 for
            // zip, 50 for email and 14 for phone.
            if (request.Level3.ShipTo != null)
            {
                transactionRequest.Level3.ShipToAddress = new Level3_ShipToAddress_Type
                {
                    Name = request.Level3.ShipTo.Name.Truncate(28),
                    CustomerNumber = request.Level3.ShipTo.CustomerNumber.Truncate(20),
                    Address1 = request.Level3.ShipTo.Address1.Truncate(28),
                    City = request.Level3.ShipTo.City.Truncate(20),
                    State = request.Level3.ShipTo.State.Truncate(2),
                    Zip = request.Level3.ShipTo.Zip.Truncate(10),
                    Country = request.Level3.ShipTo.Country.Truncate(2),
                    Email = request.Level3.ShipTo.Email.Truncate(50),
                    Phone = request.Level3.ShipTo.Phone.Truncate(14)
                };
            }

            // Optional amounts are set only when they have a value, otherwise the fields stay
            // unset. The "0.00" format rounds, so 3.456 becomes "3.46".
            if (request.Level3.DiscountAmount.HasValue)
            {
                transactionRequest.Level3.DiscountAmount = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", request.Level3.DiscountAmount);
            }
            
            if (request.Level3.FreightAmount.HasValue)
            {
                transactionRequest.Level3.FreightAmount = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", request.Level3.FreightAmount);
            }
            
            if (request.Level3.DutyAmount.HasValue)
            {
                transactionRequest.Level3.DutyAmount = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", request.Level3.DutyAmount);
            }

            // A null item list leaves LineItem unset, while an empty list gives an empty array.
            if (request.Level3.Items == null)
            {
                return;
            }
            
            // Quantity uses the invariant culture with no fixed decimals. UnitCost and
            // LineItemTotal use "0.00", and the text fields are cut to 26 or 12 characters.
            // DiscountIndicator and GrossNetIndicator are copied unchanged.
            transactionRequest.Level3.LineItem = request.Level3.Items
                .Select(o => new Level3_LineItem_Type
                    {
                        Description = o.Description.Truncate(26),
                        ProductCode = o.ProductCode.Truncate(12),
                        Quantity = o.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        UnitCost = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", o.UnitCost),
                        UnitOfMeasure = o.UnitOfMeasure.Truncate(12),
                        LineItemTotal = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", o.LineItemTotal),
                        DiscountIndicator = o.DiscountIndicator,
                        GrossNetIndicator = o.GrossNetIndicator,
                        CommodityCode = o.CommodityCode.Truncate(12)
                    })
                .ToArray();
        }
    }
}
