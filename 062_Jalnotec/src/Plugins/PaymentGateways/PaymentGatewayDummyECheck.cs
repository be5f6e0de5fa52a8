/*
 * Stands in for a real eCheck gateway. It accepts only eCheck transactions and approves all of
 * them when the TokenEx eCheck setting is on; otherwise it approves only the listed account
 * numbers. Every result is built through one helper.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using System;
using System.Linq;

namespace Jalnotec.Plugins.PaymentGateways
{
    [DependencyName("DummyECheck")]
    public class PaymentGatewayDummyECheck : IECheckPaymentGateway
    {
        private readonly ITokenExUtilities tokenExUtilities;

        public PaymentGatewayDummyECheck(ITokenExUtilities tokenExUtilities)
        {
            this.tokenExUtilities = tokenExUtilities;
        }

        /// <summary>
        /// Matched exactly by Contains, so "123456789" passes while "123-456-789" or "12345678"
        /// fails.
        /// </summary>
        private static readonly string[] AcceptedAccountNumbers = new[]
        {
            "123456789",
            "987654321"
        };
        
        public SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            if (parameter.TransactionType != TransactionType.ECheck)
            {
                throw new NotSupportedException("The dummy gateway supports only eCheck transaction type.");
            }

            // With this setting on, the account number is not checked at all and the eCheck is
            // approved.
            if (tokenExUtilities.UseECheckTokenExGateway)
            {
                return this.CreateSubmitResult();
            }

            if (!AcceptedAccountNumbers.Contains(parameter.ECheck.AccountNumber))
            {
                // The failure message lists the accepted numbers joined by commas, giving
                // "123456789,987654321".
                return this.CreateSubmitResult(false, "The dummy gateway will only accept " + string.Join(",", AcceptedAccountNumbers) + " for a account number.");
            }

            return this.CreateSubmitResult();
        }

        /// <summary>
        /// Success gives response number "0" and a fresh GUID token; failure gives "1" and an empty
        /// token. A blank message leaves ResponseMessages null rather than an empty array.
        /// </summary>
        private SubmitTransactionResult CreateSubmitResult(bool success = true, string message = null)
        {
            return new SubmitTransactionResult
            {
                Success = success,
                ResponseNumber = success ? "0" : "1",
                ResponseToken = success ? Guid.NewGuid().ToString() : string.Empty,
                ResponseMessages = message.IsBlank() ? null : new[] { message }
            };
        }
    }
}
