/*
 * Implements a payment gateway on top of a Square client: platform transaction and stored-card
 * requests become Square API calls, and Square responses become platform result objects.
 * SubmitTransaction dispatches on transaction type, and every branch funnels its outcome through
 * GetSubmitTransactionResult. Authorization and sale create a payment, capture completes an
 * earlier payment after checking the local credit card transaction table, void cancels, and credit
 * refunds. A stored profile is a Square customer plus a card created in that order, read back by
 * card id and disabled to remove it. When checkout asks to save a new card, CreatePaymentRequest
 * runs StorePaymentProfile first and stages the resulting card on the user's profile through the
 * unit of work.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.PaymentGateway.Square.Models;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Context;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Address = Jalnotec.PaymentGateway.Square.Models.Address;
using Card = Jalnotec.PaymentGateway.Square.Models.Card;
using Error = Jalnotec.PaymentGateway.Square.Models.Error;

namespace Jalnotec.PaymentGateway.Square
{

    /// <summary>
    /// Registered under the dependency name "Square" so the gateway can be resolved by that name.
    /// </summary>
    [DependencyName("Square")]
    public class PaymentGatewaySquare : PaymentGatewayBase
    {
        /// <summary>
        /// squareSettings supplies LocationId and is switched to a website by SubmitTransaction
        /// before any request is built.
        /// </summary>
        private readonly SquareSettings squareSettings;
        private readonly CheckoutSettings checkoutSettings;
        private readonly PaymentSettings paymentSettings;
        private readonly ISquareClient squareClient;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// Obsolete constructor that fetches checkout and payment settings from the service locator
        /// and delegates to the full constructor.
        /// </summary>
        [Obsolete]
        public PaymentGatewaySquare(
          SquareSettings squareSettings,
          ISquareClient squareClient,
          IUnitOfWorkFactory unitOfWorkFactory)
            : this(squareSettings, squareClient, unitOfWorkFactory, DependencyLocator.Current.GetInstance<CheckoutSettings>(), DependencyLocator.Current.GetInstance<PaymentSettings>())
        {
        }

        public PaymentGatewaySquare(
          SquareSettings squareSettings,
          ISquareClient squareClient,
          IUnitOfWorkFactory unitOfWorkFactory,
          CheckoutSettings checkoutSettings,
          PaymentSettings paymentSettings)
        {
            this.squareSettings = squareSettings;
            this.checkoutSettings = checkoutSettings;
            this.paymentSettings = paymentSettings;
            this.squareClient = squareClient;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// Builds one Square request per call according to TransactionType, and reports success
        /// only when Square returned no errors and an accepted status. Unsupported types throw
        /// instead of returning a failed result.
        /// </summary>
        public override SubmitTransactionResult SubmitTransaction(
          SubmitTransactionParameter parameter)
        {
            var submitTransactionResult = new SubmitTransactionResult();

            // The override must come before CreatePaymentRequest, which reads LocationId from
            // these settings; with no WebsiteId the settings are used as currently resolved.
            if (parameter.WebsiteId != null)
            {
                squareSettings.OverrideCurrentWebsite(parameter.WebsiteId);
            }

            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                case TransactionType.Sale:

                    var createPaymentRequest = CreatePaymentRequest(parameter);
                    var createPaymentResult = squareClient.CreatePayment(createPaymentRequest);

                    // A missing payment makes the pattern false, so a response with neither errors
                    // nor payment reports failure; APPROVED and COMPLETED are both accepted for
                    // authorization and sale alike.
                    var success = createPaymentResult.Errors == null
                                 && createPaymentResult.Payment?.Status is "APPROVED" or "COMPLETED";

                    var responseId = createPaymentResult.Payment?.Id;
                    // Only the first error's Detail is passed on as the response message.
                    var failureMessage = createPaymentResult.Errors?.FirstOrDefault()?.Detail;

                    submitTransactionResult = GetSubmitTransactionResult(success, responseId, failureMessage);

                    break;
                case TransactionType.Capture:

                    // Capture first looks for an earlier capture of the same original token in the
                    // local transaction table, read without tracking, so the same authorization is
                    // not completed twice.
                    var unitOfWork = unitOfWorkFactory.GetUnitOfWork();

                    var captureTransactions = unitOfWork.GetRepository<CreditCardTransaction>().GetTableAsNoTracking();

                    bool hasBeenCaptured = captureTransactions
                        .Any(o => o.OrigId == parameter.OriginalRequestToken && o.TransactionType == "D" && o.Result == "0");

                    if (hasBeenCaptured)
                    {
                        // A detected earlier capture returns a failure without calling Square.
                        return new SubmitTransactionResult
                        {
                            Success = false,
                            ResponseMessages = new List<string> { "This transaction has been already captured." }
                        };
                    }

                    var completePaymentRequest = CreateCaptureRequest();
                    // Square completes by payment id, so OriginalRequestToken must hold the id
                    // that the authorization branch returned as ResponseToken.
                    var completePaymentResult = squareClient.CompletePayment(parameter.OriginalRequestToken, completePaymentRequest);

                    // Unlike the create branch, capture is successful only for COMPLETED.
                    success = completePaymentResult.Errors == null
                        && completePaymentResult.Payment?.Status == "COMPLETED";

                    responseId = completePaymentResult.Payment?.Id;
                    failureMessage = completePaymentResult.Errors?.FirstOrDefault()?.Detail;

                    submitTransactionResult = GetSubmitTransactionResult(success, responseId, failureMessage);

                    break;
                case TransactionType.Void:
                    // Void cancels by the same payment id; a CANCELED or PENDING status both count
                    // as success.
                    var cancelPaymentResult = squareClient.CancelPayment(parameter.OriginalRequestToken);

                    success = cancelPaymentResult.Errors == null
                                 && cancelPaymentResult.Payment?.Status is "CANCELED" or "PENDING";

                    responseId = cancelPaymentResult.Payment?.Id;
                    failureMessage = cancelPaymentResult.Errors?.FirstOrDefault()?.Detail;

                    submitTransactionResult = GetSubmitTransactionResult(success, responseId, failureMessage);

                    break;
                case TransactionType.Credit:

                    var refundPaymentRequest = CreateRefundRequest(parameter);
                    var refundPaymentResult = squareClient.RefundPayment(refundPaymentRequest);

                    // Any refund status other than FAILED counts as success, so a pending refund
                    // is reported as successful.
                    success = refundPaymentResult.Errors == null
                                 && refundPaymentResult.Refund.Status != "FAILED";

                    responseId = refundPaymentResult.Refund?.Id;
                    failureMessage = refundPaymentResult.Errors?.FirstOrDefault()?.Detail;

                    submitTransactionResult = GetSubmitTransactionResult(success, responseId, failureMessage);

                    break;
                default:
                    throw new ArgumentException(string.Format("{0} transaction type is not supported.", parameter.TransactionType));
            }

            return submitTransactionResult;
        }

        /// <summary>
        /// Stores a card in two Square calls: the customer must exist first because the card is
        /// built with its CustomerId. Either call's errors become the result messages and end the
        /// method early.
        /// </summary>
        public override StorePaymentProfileResult StorePaymentProfile(
          StorePaymentProfileParameter parameter)
        {
            // A fresh GUID idempotency key per call means each invocation is a distinct request to
            // Square, even for the same bill-to data.
            var createCustomerRequest = new CreateCustomerRequest.Builder()
                .Address(CreateAddress(parameter.BillToAddress))
                .IdempotencyKey(Guid.NewGuid().ToString())
                .CompanyName(parameter.BillToAddress.Company)
                .GivenName(parameter.BillToAddress.FirstName)
                .FamilyName(parameter.BillToAddress.LastName)
                .EmailAddress(parameter.BillToAddress.Email)
                .PhoneNumber(parameter.BillToAddress.Phone)
                .Build();

            var createCustomerResult = squareClient.CreateCustomer(createCustomerRequest);

            if (createCustomerResult.Errors != null)
            {
                return new StorePaymentProfileResult
                {
                    Success = false,
                    ResultCode = ResultCode.Error,
                    Messages = createCustomerResult.Errors.Select(o => new ResultMessage {Message = o.Detail}).ToList()
                };
            }

            var card = new Card.Builder().CustomerId(createCustomerResult.Customer.Id).Build();

            var createCardRequest = new CreateCardRequest.Builder()
                .IdempotencyKey(Guid.NewGuid().ToString())
                .SourceId(parameter.InitTransactionToken ?? parameter.CreditCard.CardNumber)
                .Card(card)
                .Build();

            var createCardResult = squareClient.CreateCard(createCardRequest);

            if (createCardResult.Errors != null)
            {
                return new StorePaymentProfileResult
                {
                    Success = false,
                    ResultCode = ResultCode.Error,
                    Messages = createCardResult.Errors.Select(o => new ResultMessage { Message = o.Detail }).ToList()
                };
            }

            // MaskedCardNumber carries only Square's last four digits; CreateUserPaymentProfile
            // adds the "***-" prefix.
            return new StorePaymentProfileResult
            {
                Success = true,
                CustomerProfileId = createCustomerResult.Customer.Id,
                PaymentProfileId = createCardResult.Card.Id,
                MaskedCardNumber = createCardResult.Card.Last4
            };
        }

        /// <summary>
        /// Reads a stored card by PaymentProfileId and flattens its billing address into a
        /// PaymentProfileDto. Expiration is built without padding, so month 3 of 2027 gives
        /// "3/2027".
        /// </summary>
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(
          GetStoredPaymentProfileParameter parameter)
        {
            var retrieveCardResult = squareClient.RetrieveCard(parameter.PaymentProfileId);

            if (retrieveCardResult.Errors != null)
            {
                return new GetStoredPaymentProfileResult
                {
                    Success = false,
                    ResultCode = ResultCode.Error,
                    Messages = retrieveCardResult.Errors.Select(o => new ResultMessage { Message = o.Detail }).ToList()
                };
            }

            return new GetStoredPaymentProfileResult
            {
                Success = true,
                PaymentProfile = new PaymentProfileDto
                {
                    PaymentProfileId = retrieveCardResult.Card.Id,
                    Address1 = retrieveCardResult.Card.BillingAddress.AddressLine1,
                    Address2 = retrieveCardResult.Card.BillingAddress.AddressLine2,
                    Country = retrieveCardResult.Card.BillingAddress.Country,
                    PostalCode = retrieveCardResult.Card.BillingAddress.PostalCode,
                    City = retrieveCardResult.Card.BillingAddress.Locality,
                    CardType = retrieveCardResult.Card.CardType,
                    Expiration = $"{retrieveCardResult.Card.ExpMonth}/{retrieveCardResult.Card.ExpYear}",
                    MaskedCardNumber = retrieveCardResult.Card.Last4
                }
            };
        }

        /// <summary>
        /// Removal disables the card in Square; the customer created alongside it is left
        /// untouched.
        /// </summary>
        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(
          RemoveStoredPaymentProfileParameter parameter)
        {
            var disableCardResult = squareClient.DisableCard(parameter.PaymentProfileId);

            if (disableCardResult.Errors != null)
            {
                return new RemoveStoredPaymentProfileResult
                {
                    Success = false,
                    ResultCode = ResultCode.Error,
                    Messages = disableCardResult.Errors.Select(o => new ResultMessage { Message = o.Detail }).ToList()
                };
            }

            return new RemoveStoredPaymentProfileResult
            {
                Success = true
            };
        }

        private RefundPaymentRequest CreateRefundRequest(SubmitTransactionParameter parameter)
        {
            // Amount is scaled to minor units and cast to long, which truncates: 19.99 becomes
            // 1999 and 10.999 becomes 1099.
            var amountMoney = new Money((long)(parameter.Amount * 100), parameter.CurrencyCode);

            // The refund targets the original payment id with a new idempotency key for each call.
            return new RefundPaymentRequest.Builder(Guid.NewGuid().ToString(), amountMoney)
                .PaymentId(parameter.OriginalRequestToken)
                .Build();
        }

        /// <summary>
        /// The complete request carries no fields, so Square completes the payment for its
        /// authorized amount.
        /// </summary>
        private CompletePaymentRequest CreateCaptureRequest()
        {
            return new CompletePaymentRequest.Builder().Build();
        }


        /// <summary>
        /// Builds the create-payment request and picks its source: a blank PaymentProfileId falls
        /// back to CreditCard.CardNumber, otherwise the stored card id is used. Sale sets
        /// Autocomplete so the payment is captured at once, while authorization leaves it for a
        /// later capture. As a side effect it may store a new card and stage it on the user's
        /// profile.
        /// </summary>
        internal CreatePaymentRequest CreatePaymentRequest(SubmitTransactionParameter parameter)
        {
            var amountMoney = new Money((long)(parameter.Amount * 100), parameter.CurrencyCode);

            var createPaymentRequest = new CreatePaymentRequest
                .Builder(parameter.PaymentProfileId.IsBlank() ? parameter.CreditCard.CardNumber : parameter.PaymentProfileId, parameter.ReferenceNumber, amountMoney)
                .Autocomplete(parameter.TransactionType == TransactionType.Sale)
                .BillingAddress(CreateAddress(parameter.BillToAddress))
                .ShippingAddress(CreateAddress(parameter.ShipToAddress))
                .LocationId(string.IsNullOrEmpty(squareSettings.LocationId) ? null : squareSettings.LocationId)
                .Build();

            var unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            var userProfile = SiteContext.Current.UserProfileDto;

            // Paying with a stored card pairs the card id with PayerId as the customer, since a
            // stored card belongs to a customer.
            if (!parameter.PaymentProfileId.IsBlank())
            {
                createPaymentRequest.SourceId = parameter.PaymentProfileId;
                createPaymentRequest.CustomerId = parameter.PayerId;
            }
            else if (checkoutSettings.EnableSavedCreditCards && parameter.StorePaymentProfile && userProfile != null)
            {
                // The entity is loaded to supply the user's email for the profile and to receive
                // the new saved card.
                var userProfileEntity = unitOfWork.GetRepository<UserProfile>().Get(userProfile.Id);

                var storePaymentProfileParameter = new StorePaymentProfileParameter
                {
                    CustomerProfileId = string.Empty,
                    CustomerNumber = parameter.CustomerNumber,
                    CurrencyCode = parameter.CurrencyCode,
                    BillToAddress = parameter.BillToAddress,
                    CreditCard = parameter.CreditCard,
                    UserEmail = userProfileEntity.Email
                };

                var storePaymentProfileResult = StorePaymentProfile(storePaymentProfileParameter);

                // A failed store throws, so no payment is attempted and nothing is added to the
                // user's profile.
                if (!storePaymentProfileResult.Success)
                {
                    throw new NullReferenceException("Failed to save payment method and submit the transaction.");
                }

                // The newly stored card replaces the raw source, so the payment is charged to the
                // saved card under its new customer.
                createPaymentRequest.SourceId = storePaymentProfileResult.PaymentProfileId;
                createPaymentRequest.CustomerId = storePaymentProfileResult.CustomerProfileId;

                var userPaymentProfile = this.CreateUserPaymentProfile(storePaymentProfileResult, parameter);
                // Changes are only staged on the unit of work here; nothing in this method saves
                // them.
                this.AddUserPaymentProfile(unitOfWork, userProfileEntity, userPaymentProfile);
            }

            return createPaymentRequest;
        }

        /// <summary>
        /// Maps a store result and the checkout data to the platform's saved-card record.
        /// Expiration uses a two-digit month and the last two digits of a four-digit year, e.g.
        /// month 3 of 2027 gives "03/27" and year 5 gives "05".
        /// </summary>
        private UserPaymentProfile CreateUserPaymentProfile(StorePaymentProfileResult storePaymentProfileResult,
          SubmitTransactionParameter parameter)
        {
            return new UserPaymentProfile
            {
                CardIdentifier = storePaymentProfileResult.PaymentProfileId,
                AccountIdentifier = storePaymentProfileResult.CustomerProfileId,
                CardType = parameter.CreditCard.CardType,
                CardHolderName = parameter.BillToAddress.FirstName + " " + parameter.BillToAddress.LastName,
                MaskedCardNumber = "***-" + storePaymentProfileResult.MaskedCardNumber,
                ExpirationDate =
                    $"{parameter.CreditCard.ExpirationMonth:00}/{parameter.CreditCard.ExpirationYear.ToString("0000").Substring(2)}",
                Address1 = parameter.BillToAddress.Address1,
                Address2 = parameter.BillToAddress.Address2,
                City = parameter.BillToAddress.City,
                State = parameter.BillToAddress.State,
                Country = parameter.BillToAddress.Country,
                PostalCode = parameter.BillToAddress.PostalCode,
                TokenScheme = paymentSettings.TokenExTokenScheme
            };
        }

        /// <summary>
        /// Attaches a new saved card to a user unless an equivalent one exists. The profile is
        /// reloaded with its saved cards; when it cannot be found, the passed entity is used with
        /// its Id reset to empty.
        /// </summary>
        private void AddUserPaymentProfile(
          IUnitOfWork unitOfWork,
          UserProfile userProfile,
          UserPaymentProfile userPaymentProfile)
        {
            UserProfile existingUserProfile = null;
            if (userProfile.Id != Guid.Empty)
            {
                existingUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Include(x => x.UserPaymentProfiles)
                  .FirstOrDefault(x => x.Id == userProfile.Id);
            }
            if (existingUserProfile == null)
            {
                existingUserProfile = userProfile;
                existingUserProfile.Id = Guid.Empty;
            }
            // A card counts as a duplicate when the Id matches, or when card type and masked
            // number match and either the card identifier or the expiration date also matches;
            // duplicates are silently skipped.
            if (existingUserProfile.UserPaymentProfiles.Any(o => o.Id == userPaymentProfile.Id || o.CardType == userPaymentProfile.CardType && o.MaskedCardNumber == userPaymentProfile.MaskedCardNumber && (o.CardIdentifier == userPaymentProfile.CardIdentifier || o.ExpirationDate == userPaymentProfile.ExpirationDate)))
            {
                return;
            }

            userPaymentProfile.UserProfile = existingUserProfile;
            existingUserProfile.UserPaymentProfiles.Add(userPaymentProfile);

            // An explicit insert is needed only for a persisted profile; a profile with an empty
            // Id carries the card only through its collection.
            if (existingUserProfile.Id != Guid.Empty)
            {
                unitOfWork.GetRepository<UserPaymentProfile>().Insert(userPaymentProfile);
            }
        }

        /// <summary>
        /// Country is cut to its first two characters, so "USA" becomes "US"; a country shorter
        /// than two characters makes Substring throw. State is not sent to Square.
        /// </summary>
        private Address CreateAddress(CreditCardAddressDto addressDto)
        {
            return new Address.Builder()
                .AddressLine1(addressDto.Address1)
                .AddressLine2(addressDto.Address2)
                .Country(addressDto.Country.Substring(0, 2))
                .PostalCode(addressDto.PostalCode)
                .Locality(addressDto.City)
                .Build();
        }

        /// <summary>
        /// A null id becomes an empty ResponseNumber while ResponseToken stays null; a message is
        /// added only when non-empty, relying on ResponseMessages being initialized by the result
        /// type.
        /// </summary>
        private SubmitTransactionResult GetSubmitTransactionResult(bool success, string id, string failureMessage = null)
        {
            var result = new SubmitTransactionResult
            {
                Success = success,
                ResponseNumber = id ?? string.Empty,
                ResponseToken = id
            };

            if (!string.IsNullOrEmpty(failureMessage))
            {
                result.ResponseMessages.Add(failureMessage);
            }

            return result;
        }
    }
}
