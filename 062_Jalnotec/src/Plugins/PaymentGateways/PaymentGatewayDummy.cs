/*
 * Simulates a payment gateway registered under the dependency name "Dummy". Transactions succeed
 * unless a raw card number outside a fixed list is submitted. Stored profiles are kept in an
 * in-memory dictionary on the instance. Profile lookups check saved UserPaymentProfile rows first,
 * then that dictionary, and then return a fixed placeholder. Every submit result is built by
 * CreateSubmitResult, which ties the response number and the token to success.
 */
namespace Jalnotec.Plugins.PaymentGateways
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    [DependencyName("Dummy")]
    public class PaymentGatewayDummy : PaymentGatewayBase
    {
        /// <summary>
        /// Only these raw card numbers pass SubmitTransaction when no stored profile, no earlier
        /// request and no token gateway applies.
        /// </summary>
        private static readonly string[] AcceptedCardNumbers = new[] { "343434343434343", "5555555555554444", "4111111111111111", "6011111111111117" };

        /// <summary>
        /// Profiles saved by StorePaymentProfile live only as long as this instance and are keyed
        /// by their generated GUID.
        /// </summary>
        private readonly Dictionary<string, PaymentProfileDto> storedPaymentProfiles;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly ITokenExUtilities tokenExUtilities;

        public PaymentGatewayDummy(IUnitOfWorkFactory unitOfWorkFactory, ITokenExUtilities tokenExUtilities)
        {
            this.storedPaymentProfiles = new Dictionary<string, PaymentProfileDto>();

            this.unitOfWorkFactory = unitOfWorkFactory;
            this.tokenExUtilities = tokenExUtilities;
        }

        public override bool SupportsStoredPaymentProfiles
        {
            get
            {
                return true;
            }
        }

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // The checks run in order: a stored customer and payment profile pair, a credit or
            // void citing an earlier request, and the token utilities flag each succeed before the
            // card number is examined.
            if (!parameter.CustomerProfileId.IsBlank() && !parameter.PaymentProfileId.IsBlank())
            {
                return this.CreateSubmitResult();
            }
            else if ((parameter.TransactionType == TransactionType.Credit ||
                      parameter.TransactionType == TransactionType.Void) &&
                     (!parameter.OriginalRequestNumber.IsBlank() ||
                      !parameter.OriginalRequestToken.IsBlank()))
            {
                return this.CreateSubmitResult();
            }

            if (tokenExUtilities.UseTokenExGateway)
            {
                return this.CreateSubmitResult();
            }

            // Reaching here needs parameter.CreditCard, and its number must equal a listed string
            // exactly, with no trimming or separator removal.
            if (!AcceptedCardNumbers.Contains(parameter.CreditCard.CardNumber))
            {
                return this.CreateSubmitResult(false, "The dummy gateway will only accept " + string.Join(",", AcceptedCardNumbers) + " for a credit card number.");
            }

            return this.CreateSubmitResult();
        }

        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            PaymentProfileDto paymentProfile;
            var userPaymentProfile = unitOfWorkFactory
                .GetUnitOfWork()
                .GetRepository<UserPaymentProfile>()
                .GetTableAsNoTracking()
                .FirstOrDefault(o => o.CardIdentifier == parameter.PaymentProfileId);
            // Saved database profiles take priority over the ones stored in memory by this
            // gateway.
            if (userPaymentProfile != null)
            {
                paymentProfile = new PaymentProfileDto
                {
                    PaymentProfileId = userPaymentProfile.CardIdentifier,
                    CardType = userPaymentProfile.CardType,
                    MaskedCardNumber = userPaymentProfile.MaskedCardNumber,
                    Expiration = userPaymentProfile.ExpirationDate
                };
            }
            else if (!this.storedPaymentProfiles.TryGetValue(parameter.PaymentProfileId, out paymentProfile))
            {
                // An id found nowhere still succeeds with a fixed VISA placeholder card, so this
                // method never reports a failed lookup.
                paymentProfile = new PaymentProfileDto
                {
                    PaymentProfileId = parameter.PaymentProfileId,
                    CardType = "VISA",
                    MaskedCardNumber = "XXXX-XXXX-XXXX-1111",
                    Expiration = "12/99"
                };
            }

            return new GetStoredPaymentProfileResult
            {
                Success = true,
                PaymentProfile = paymentProfile
            };
        }

        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            // A fresh GUID string serves as the profile id for both the dictionary key and the
            // result.
            string paymentProfileId = Guid.NewGuid().ToString();

            var paymentProfile = new PaymentProfileDto
            {
                PaymentProfileId = paymentProfileId,
                CardType = parameter.CreditCard.CardType,
                MaskedCardNumber = "XXXX-XXXX-XXXX-" + parameter.CreditCard.CardNumber.Substring(parameter.CreditCard.CardNumber.Length - 4),
                Expiration = string.Format("{0:00}/{1}", parameter.CreditCard.ExpirationMonth, parameter.CreditCard.ExpirationYear.ToString().Substring(2)),
            };
            this.storedPaymentProfiles.Add(paymentProfileId, paymentProfile);

            return new StorePaymentProfileResult
            {
                Success = true,
                CustomerProfileId = parameter.CustomerProfileId.IsBlank() ? "Dummy" : parameter.CustomerProfileId,
                PaymentProfileId = paymentProfileId
            };
        }

        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            // Removal always reports success and leaves the in-memory dictionary untouched.
            return new RemoveStoredPaymentProfileResult { Success = true };
        }

        private SubmitTransactionResult CreateSubmitResult(bool success = true, string message = null)
        {
            var result = new SubmitTransactionResult();
            result.Success = success;
            // Success yields response number "0" and a new GUID token, while failure yields "1"
            // and an empty token. A blank message leaves ResponseMessages null rather than an
            // empty array.
            result.ResponseNumber = success ? "0" : "1";
            result.ResponseToken = success ? Guid.NewGuid().ToString() : string.Empty;
            result.ResponseMessages = message.IsBlank() ? null : new[] { message };

            return result;
        }
    }
}
