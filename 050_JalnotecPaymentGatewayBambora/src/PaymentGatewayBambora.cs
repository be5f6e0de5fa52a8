/*
 * Adapts the platform's payment gateway contract to Bambora by turning its parameters into the
 * request models, calling the injected client, and mapping each reply back into a result object.
 * The get, store and remove profile calls treat Code 1 as success and flatten the main message and
 * every detail into ResponseMessages. A transaction picks its request by type, optionally switches
 * the client to a website's settings first, and treats a PaymentResponse as success and anything
 * else as an ErrorResponse. Card numbers and security codes pass through the TokenEx helper before
 * they are placed in a request.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.PaymentGateway.Bambora.Models;

namespace Jalnotec.PaymentGateway.Bambora
{
	[DependencyName("Bambora")]
	public class PaymentGatewayBambora : PaymentGatewayBase
	{
		private readonly IBamboraClient paymentGatewayClient;
		private readonly BamboraSettings paymentGatewaySettings;
		private readonly ITokenExUtilities tokenExUtilities;

		/// <summary>
		/// Stored profiles are offered only when the settings enable the gateway vault.
		/// </summary>
		public override bool SupportsStoredPaymentProfiles => this.paymentGatewaySettings.UsePaymentGatewayVault;

        public PaymentGatewayBambora(IBamboraClient paymentGatewayClient, BamboraSettings paymentGatewaySettings, ITokenExUtilities tokenExUtilities)
        {
			this.paymentGatewayClient = paymentGatewayClient;
			this.paymentGatewaySettings = paymentGatewaySettings;
			this.tokenExUtilities = tokenExUtilities;
        }

        /// <summary>
        /// Looks up a profile by id. Messages are collected before the success check, so a failed
        /// result still carries the gateway's text, and PaymentProfile is filled only on success.
        /// </summary>
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            var response = this.paymentGatewayClient.GetProfile(new GetProfileRequest(parameter.PaymentProfileId));

            var result = new GetStoredPaymentProfileResult
            {
                Success = response.Code == 1,
                ResponseMessages = new List<string> {response.Message}
            };

            foreach (var detail in response.Details)
            {
                result.ResponseMessages.Add(detail.ToString());
            }

            if (!result.Success)
            {
                return result;
            }

            // Card and Billing are read without null checks, so a successful response must include
            // both.
            result.PaymentProfile = new PaymentProfileDto
            {
                PaymentProfileId = response.CustomerCode,
                CardType = response.Card.CardType,
                Address1 = response.Billing.AddressLine1,
                Address2 = response.Billing.AddressLine2,
                City = response.Billing.City,
                State = response.Billing.Province,
                PostalCode = response.Billing.PostalCode,
                Country = response.Billing.Country
            };

            return result;
        }

        /// <summary>
        /// Deletes a profile by id and reports Code 1 as success, returning the message and every
        /// detail line as messages.
        /// </summary>
        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            var response = this.paymentGatewayClient.DeleteProfile(new DeleteProfileRequest(parameter.PaymentProfileId));

            var result = new RemoveStoredPaymentProfileResult
            {
                Success = response.Code == 1,
                ResponseMessages = new List<string> {response.Message}
            };

            foreach (var detail in response.Details)
            {
                result.ResponseMessages.Add(detail.ToString());
            }

            return result;
        }

        /// <summary>
        /// Creates a vault profile from the card. The number is resolved through the TokenEx
        /// helper, and the expiry goes through the CardBase checks, so an out-of-range month or a
        /// year that is not four digits throws before any gateway call.
        /// </summary>
        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            var card = new ProfileFromCard(
                this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber), 
                parameter.CreditCard.CardHolderName,
                parameter.CreditCard.ExpirationMonth, 
                parameter.CreditCard.ExpirationYear);

            var request = new CreateProfileRequest(card)
            {
                Billing = CreateAddress(parameter.BillToAddress)
            };

            var response = this.paymentGatewayClient.CreateProfile(request);

            // CustomerCode is copied even on failure, and CustomerProfileId is always the fixed
            // text "Bambora".
            var result = new StorePaymentProfileResult
            {
                Success = response.Code == 1,
                PaymentProfileId = response.CustomerCode,
                CustomerProfileId = "Bambora",
                ResponseMessages = new List<string> {response.Message}
            };

            foreach (var detail in response.Details)
            {
                result.ResponseMessages.Add(detail.ToString());
            }

            return result;
        }

        /// <summary>
        /// Dispatches on transaction type and maps the reply. Capture, Void and Credit all send the
        /// same ModificationRequest built from the original request number and amount, and the type
        /// goes to the client along with it.
        /// </summary>
        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // Switches the client to the website's settings before any request is built, so the
            // call below uses them; with no website id, the current settings stay in place.
            if (parameter.WebsiteId.HasValue)
            {
                this.paymentGatewayClient.OverrideWebsiteSettings(parameter.WebsiteId.Value);
            }

            Response response;
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                    var authorizationRequest = this.CreateAuthorizationRequest(parameter);
                    response = this.paymentGatewayClient.Authorization(authorizationRequest, parameter.TransactionType);
                    break;
                case TransactionType.Capture:
                case TransactionType.Void:
                case TransactionType.Credit:
                    var modificationRequest = new ModificationRequest(parameter.OriginalRequestNumber, parameter.Amount);
                    response = this.paymentGatewayClient.Modify(modificationRequest, parameter.TransactionType);
                    break;
                case TransactionType.Sale:
                    var paymentRequest = this.CreatePaymentRequest(parameter);
                    response = this.paymentGatewayClient.Sale(paymentRequest, parameter.TransactionType);
                    break;
                default:
                    // Any other type throws NotSupportedException instead of returning a failed
                    // result.
                    throw new System.NotSupportedException("Transaction type " + parameter.TransactionType + " is not supported.");
            }

			// Any PaymentResponse counts as success without Approved being read, and its Id serves
			// as both the response number and the token.
			if (response is PaymentResponse paymentResponse)
			{
				var result = new SubmitTransactionResult()
				{
					Success = true,
					ResponseNumber = paymentResponse.Id,
					ResponseToken = paymentResponse.Id
				};
				// Hands the card number and the finished result to the TokenEx helper before the
				// result is returned.
				tokenExUtilities.SetPciToken(parameter.CreditCard.CardNumber, result);
				return result;
			}

            // Any other reply is cast to ErrorResponse, so a different Response subtype would
            // throw InvalidCastException here.
            return CreateFailedTransactionResult((ErrorResponse)response);
        }

        /// <summary>
        /// Builds a sale request with billing and shipping addresses. The card's Complete flag
        /// keeps its default of true, unlike in CreateAuthorizationRequest.
        /// </summary>
        private PaymentRequest CreatePaymentRequest(SubmitTransactionParameter parameter)
        {
            var card = this.CreateCard(parameter);
            var request = new PaymentRequest(parameter.Amount, card)
            {
                Billing = CreateAddress(parameter.BillToAddress),
                Shipping = CreateAddress(parameter.ShipToAddress)
            };

            return request;
        }

        /// <summary>
        /// Same as CreatePaymentRequest, except that the AuthorizationRequest constructor clears
        /// the card's Complete flag.
        /// </summary>
        private AuthorizationRequest CreateAuthorizationRequest(SubmitTransactionParameter parameter)
        {
            var card = this.CreateCard(parameter);
            var request = new AuthorizationRequest(parameter.Amount, card)
            {
                Billing = CreateAddress(parameter.BillToAddress),
                Shipping = CreateAddress(parameter.ShipToAddress)
            };

            return request;
        }

        private Card CreateCard(SubmitTransactionParameter parameter)
        {
			// When BypassCvv is set, no security code is sent. Otherwise the code is resolved
			// through the TokenEx helper with the extra true argument.
			string cvd = parameter.BypassCvv ? null : this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true);

            // The card number is also resolved through the helper, the expiry is checked by
            // CardBase, and 3D Secure is sent explicitly disabled.
            var card = new Card(
                this.tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber),
				cvd,
                parameter.CreditCard.CardHolderName,
                parameter.CreditCard.ExpirationMonth,
                parameter.CreditCard.ExpirationYear)
            {
                ThreeDSecure = new ThreeDSecure { Enabled = false }
            };

            return card;
        }

        private static Address CreateAddress(Core.Plugins.PaymentGateway.Dtos.CreditCardAddressDto creditCardAddress) =>
            new Address
            {
                AddressLine1 = creditCardAddress.Address1,
                City = creditCardAddress.City,
                Province = creditCardAddress.State,
                Country = creditCardAddress.Country,
                PostalCode = creditCardAddress.PostalCode
            };

        /// <summary>
        /// Builds a failed result from the error message plus one "field: message" line per detail.
        /// It adds to ResponseMessages directly, so the result type must create that list itself.
        /// </summary>
        private static SubmitTransactionResult CreateFailedTransactionResult(ErrorResponse errorResponse)
        {
            var transactionResult = new SubmitTransactionResult { Success = false };

            transactionResult.ResponseMessages.Add(errorResponse.Message);

            foreach (var detail in errorResponse.Details)
            {
                transactionResult.ResponseMessages.Add(detail.Field + ": " + detail.Message);
            }

            return transactionResult;
        }
    }
}
