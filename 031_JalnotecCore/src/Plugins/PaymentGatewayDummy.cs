/*
 * Fakes a payment gateway that never contacts a processor. It approves stored-profile charges and
 * a fixed set of card numbers, and it reports success for every profile operation, using fresh
 * GUIDs as tokens and ids.
 */
using System;
using System.Collections.Generic;
using JalnoTec.Model.Attributes.Dependency;
using Jalnotec.Plugins.PaymentGateway;
using Jalnotec.Plugins.PaymentGateway.Dtos;
using Jalnotec.Plugins.PaymentGateway.Parameters;
using Jalnotec.Plugins.PaymentGateway.Results;

namespace Jalnotec.Core.Plugins
{
	[DependencyName("Dummy")]
	public class PaymentGatewayDummy : IPaymentGateway
	{
		public bool SupportsStoredPaymentProfiles
		{
			get
			{
				return true;
			}
		}

		public SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
		{
			// When both a customer profile id and a payment profile id are present, the charge is
			// approved before the card is looked at, so a null CreditCard is not read on this
			// path.
			if (!parameter.CustomerProfileId.IsBlank() && !parameter.PaymentProfileId.IsBlank())
			{
				return new SubmitTransactionResult()
				{
					Success = true,
					ResponseNumber = "0",
					ResponseToken = Guid.NewGuid().ToString()
				};
			}
			// Any card number outside the four accepted values is declined with response number
			// "1" and a message listing the accepted numbers.
			if (parameter.CreditCard.CardNumber != "4444444444444444" && parameter.CreditCard.CardNumber != "5555555555555555" && parameter.CreditCard.CardNumber != "4111111111111111" && parameter.CreditCard.CardNumber != "6011111111111117")
			{
				return new SubmitTransactionResult()
				{
					Success = false,
					ResponseNumber = "1",
					ResponseToken = string.Empty,
					ResponseMessages = new List<string>()
					{
						"The dummy gateway will only accept 4111111111111111, 4444444444444444, 5555555555555555, or 6011111111111117 for a credit card number."
					}
				};
			}
			return new SubmitTransactionResult()
			{
				Success = true,
				ResponseNumber = "0",
				ResponseToken = Guid.NewGuid().ToString()
			};
		}

		/// <summary>
		/// Returns the same fixed card details for any request. Only the profile id changes, a new
		/// GUID on each call.
		/// </summary>
		public GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
		{
			return new GetStoredPaymentProfileResult()
			{
				Success = true,
				PaymentProfile = new PaymentProfileDto()
				{
					PaymentProfileId = Guid.NewGuid().ToString(),
					CardType = "VISA",
					MaskedCardNumber = "XXXX-XXXX-XXXX-4444",
					Expiration = "12/2999"
				}
			};
		}

		/// <summary>
		/// Returns new customer and payment profile ids on each call, ignoring the parameter.
		/// </summary>
		public StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
		{
			return new StorePaymentProfileResult()
			{
				Success = true,
				CustomerProfileId = Guid.NewGuid().ToString(),
				PaymentProfileId = Guid.NewGuid().ToString()
			};
		}

		/// <summary>
		/// Always reports success, whether or not the profile exists.
		/// </summary>
		public RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
		{
			return new RemoveStoredPaymentProfileResult()
			{
				Success = true
			};
		}
	}
}
