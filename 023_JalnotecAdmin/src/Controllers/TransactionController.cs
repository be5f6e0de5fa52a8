/*
 * Exposes two admin-only POST actions that hand card work to the payment service.
 * SubmitTransaction turns a posted transaction type and card transaction into an
 * AddPaymentTransactionParameter. It takes the bill-to, ship-to, currency and ids from the stored
 * order and, for follow-up types, the card data from the stored original transaction. It answers
 * with JSON and turns any exception into a JSON error whose text comes from GetFullErrorMessage.
 * RemovePaymentProfile loads a stored profile and answers with plain text, and both actions call
 * SiteContext.AllowForAdmin just before the service call and read through the one unit of work
 * taken in the constructor.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Payments.Services;
    using Jalnotec.Payments.Services.Parameters;

    [DependencyName("Admin:Transaction")]
    [AdminAuthorization]
    public class TransactionController : Controller
    {
        private readonly ISystemSettingProvider systemSettingProvider;
        
        protected readonly IPaymentService PaymentService;

        /// <summary>
        /// Taken once from the factory in the constructor, so every repository read in one
        /// controller instance goes through the same unit of work.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        public TransactionController(IUnitOfWorkFactory unitOfWorkFactory, IPaymentService paymentService, ISystemSettingProvider systemSettingProvider)
        {
            this.systemSettingProvider = systemSettingProvider;
            this.PaymentService = paymentService;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        [HttpPost]
        public ActionResult SubmitTransaction(string transactionType, CreditCardTransaction creditCardTransaction)
        {
            try
            {
                TransactionType requestTransactionType;
                // Only these five exact, case-sensitive strings are accepted; anything else,
                // including null, returns a JSON error before any data is read.
                switch (transactionType)
                {
                    case "Authorization":
                        requestTransactionType = TransactionType.Authorization;
                        break;
                    case "Sale":
                        requestTransactionType = TransactionType.Sale;
                        break;
                    case "Capture":
                        requestTransactionType = TransactionType.Capture;
                        break;
                    case "Void":
                        requestTransactionType = TransactionType.Void;
                        break;
                    case "Credit":
                        requestTransactionType = TransactionType.Credit;
                        break;
                    default:
                        return this.Json(new JsonErrorMessageModel<string>(transactionType + " is not a valid transaction type"));
                }

                // The website is optional: when no site matches, the settings provider is left as
                // it was and WebsiteId on the parameter is null. The order is required, and a
                // missing one is reported against the OrderNumber field.
                var website = UnitOfWork.GetRepository<Website>().GetByNaturalKey(creditCardTransaction.Site);
                var customerOrder = UnitOfWork.GetRepository<CustomerOrder>().GetByNaturalKey(creditCardTransaction.OrderNumber);

                if (customerOrder == null)
                {
                    return this.Json(new JsonErrorModel<string, string>("Order for Order Number " + creditCardTransaction.OrderNumber + " was not found.", "OrderNumber"));
                }

                if (website != null)
                {
                    systemSettingProvider.SetCurrentWebsiteId(website.Id);
                }
                
                var parameter = new AddPaymentTransactionParameter
                                {
                                    TransactionType = requestTransactionType,
                                    BillToId = customerOrder.CustomerId,
                                    ShipToId = customerOrder.ShipToId,
                                    CurrencyCode = customerOrder.Currency?.CurrencyCode ?? string.Empty,
                                    ReferenceNumber = creditCardTransaction.OrderNumber,
                                    Amount = creditCardTransaction.Amount,
                                    WebsiteId = website?.Id,
                                    CustomerOrderId = customerOrder.Id,
                                    IsAdmin = true
                                };

                // Authorization and Sale carry the card from the request, while Capture, Void and
                // Credit refer back to an earlier transaction instead.
                if (requestTransactionType == TransactionType.Authorization || requestTransactionType == TransactionType.Sale)
                {
                    parameter.CreditCard.CardType = creditCardTransaction.CardType;
                    parameter.CreditCard.CardHolderName = creditCardTransaction.Name;
                    parameter.CreditCard.CardNumber = creditCardTransaction.CreditCardNumber;
                    parameter.CreditCard.SecurityCode = creditCardTransaction.AuthCode;
                    // The posted date is read as month digits followed by year digits: for 0526
                    // the first two characters give month 5 and the rest give year 26. A part that
                    // fails to parse leaves 0.
                    int.TryParse(creditCardTransaction.ExpirationDate.Substring(0, 2), out var expirationMonth);
                    parameter.CreditCard.ExpirationMonth = expirationMonth;
                    int.TryParse(creditCardTransaction.ExpirationDate.Substring(2), out var expirationYear);
                    parameter.CreditCard.ExpirationYear = expirationYear;
                }
                else
                {
                    // The earlier transaction is matched on RequestId. If none is found, the card
                    // number and type are null and the expiration stays unset, while the posted
                    // RequestId and PNRef are still sent as the original request number and token.
                    var originalTransaction = UnitOfWork.GetRepository<CreditCardTransaction>().GetTable().FirstOrDefault(ct => ct.RequestId.Equals(creditCardTransaction.RequestId));
                    parameter.OriginalRequestNumber = creditCardTransaction.RequestId;
                    parameter.OriginalRequestToken = creditCardTransaction.PNRef;
                    parameter.CreditCard.CardNumber = originalTransaction?.CreditCardNumber;
                    parameter.CreditCard.CardType = originalTransaction?.CardType;
                    // The stored date must be at least five characters, and its year starts at
                    // index 3, so the character at index 2 is skipped: 05/26 gives month 5 and
                    // year 26.
                    if (originalTransaction != null && originalTransaction.ExpirationDate.Length >= 5)
                    {
                        int.TryParse(originalTransaction.ExpirationDate.Substring(0, 2), out var expirationMonth);
                        parameter.CreditCard.ExpirationMonth = expirationMonth;
                        int.TryParse(originalTransaction.ExpirationDate.Substring(3), out var expirationYear);
                        parameter.CreditCard.ExpirationYear = expirationYear;
                    }
                }

                SiteContext.AllowForAdmin();
                var result = PaymentService.AddPaymentTransaction(parameter);

                // Only ResultCode.Success counts as success; any other code returns the service's
                // message as a JSON error.
                return result.ResultCode != ResultCode.Success
                           ? this.Json(new JsonErrorMessageModel<string>(result.Message))
                           : this.Json(new JsonSuccessSimpleModel<string>(transactionType + " transaction submitted successfully."));
            }
            catch (Exception ex)
            {
                // The flattened message is both logged with the exception and returned, so the
                // admin sees the same text as the log.
                var errorMessage = GetFullErrorMessage(ex);
                LogHelper.For(this).Error(errorMessage, ex);
                return this.Json(new JsonErrorMessageModel<string>(errorMessage));
            }
        }

        [HttpPost]
        public ActionResult RemovePaymentProfile(Guid profileId)
        {
            // The profile is looked up by its own id, but the service is given the profile's
            // CardIdentifier and UserProfileId rather than that id.
            var userPaymentProfile = UnitOfWork.GetRepository<UserPaymentProfile>().Get(profileId);
            var parameter = new RemovePaymentProfileParameter
                            {
                                PaymentProfileId = userPaymentProfile.CardIdentifier,
                                UserProfileId = userPaymentProfile.UserProfileId
                            };

            SiteContext.AllowForAdmin();
            var result = PaymentService.RemovePaymentProfile(parameter);

            // Both outcomes return plain text that includes the service's response code and
            // service id.
            return result.ResultCode != ResultCode.Success
                           ? this.Content($"Response code: {result.ResponseCode}. Service Id: {result.ServiceId}" + result.Message)
                           : this.Content($"Payment profile {profileId} was successfully removed. Response code: {result.ResponseCode}. Service Id: {result.ServiceId}");
        }

        /// <summary>
        /// Walks from the outer exception down the InnerException chain, drops any message that
        /// contains the generic See the inner exception for details text in any case, and joins the
        /// rest with Inner Exception. For an outer Save failed and an inner Timeout it returns Save
        /// failed Inner Exception: Timeout; if the outer message is the generic one, it returns
        /// just Timeout.
        /// </summary>
        private static string GetFullErrorMessage(Exception ex)
        {
            var errorMessage = ex.Message.ContainsCaseInsensitive("See the inner exception for details") ? string.Empty : ex.Message;
            
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                errorMessage += errorMessage.IsBlank() ? string.Empty : " Inner Exception: ";
                errorMessage += ex.Message.ContainsCaseInsensitive("See the inner exception for details") ? string.Empty : ex.Message;
            }

            return errorMessage;
        }

        /// <summary>
        /// Pairs a transaction type, empty by default, with a card transaction, matching the two
        /// arguments SubmitTransaction takes.
        /// </summary>
        public class SubmitTransactionData
        {
            public string TransactionType { get; set; } = string.Empty;
            public CreditCardTransaction CreditCardTransaction { get; set; }
        }
    }
}
