/*
 * Implements the PaywareConnect gateway plugin. SubmitTransaction picks a request model by
 * transaction type, fills it from the submitted parameter and the site settings, and sends it
 * through IPaywareConnectClient. It then maps the returned Response into a
 * SubmitTransactionResult. Authorization and Sale build an InitialTransaction that carries the
 * card, billing address, amount and order number. Capture, Void and Credit build a
 * FollowingTransaction that points at an earlier transaction by its token. The settings object is
 * shared state, so any website override on it must happen before a request model reads credentials
 * or flags from it.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService;
using Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.Models;

namespace Jalnotec.PaymentGateway.PaywareConnect
{
    /// <summary>
    /// The dependency name matches the Gateway setting value that PaywareConnectSettings is made
    /// dependent on.
    /// </summary>
    [DependencyName("PaywareConnect")]
    public class PaymentGatewayPaywareConnect : PaymentGatewayBase
    {
        private readonly IPaywareConnectClient paywareConnectClient;
        private readonly PaywareConnectSettings paywareConnectSettings;
        private readonly ITokenExUtilities tokenExUtilities;
        /// <summary>
        /// A response counts as successful only when its ResultCode is one of these values; any
        /// other code marks the result failed.
        /// </summary>
        private readonly List<int> successResultCodes;

        public PaymentGatewayPaywareConnect(
            IPaywareConnectClient paywareConnectClient,
            PaywareConnectSettings paywareConnectSettings,
            ITokenExUtilities tokenExUtilities)
        {
            this.paywareConnectClient = paywareConnectClient;
            this.paywareConnectSettings = paywareConnectSettings;
            this.tokenExUtilities = tokenExUtilities;
            this.successResultCodes = new List<int> { -1, 2, 4, 5, 7, 30 };
        }

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // Switching the settings to the given website first makes the credentials, Live and
            // UseVault read further down come from that website.
            if (parameter.WebsiteId != null)
            {
                paywareConnectSettings.OverrideCurrentWebsite(parameter.WebsiteId);
            }

            Response response;

            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                case TransactionType.Sale:
                    var initialTransaction = CreateInitialTransaction(parameter);
                    response = paywareConnectClient.CreateInitialTransaction(initialTransaction, parameter.TransactionType, paywareConnectSettings.Live);
                    break;
                case TransactionType.Capture:
                case TransactionType.Void:
                case TransactionType.Credit:
                    // Void passes withAmount false, so its request has no TRANS_AMOUNT element,
                    // while Capture and Credit send the amount.
                    var followingTransaction = CreateFollowingTransaction(parameter, parameter.TransactionType != TransactionType.Void);
                    response = paywareConnectClient.CreateFollowingTransaction(followingTransaction, parameter.TransactionType, paywareConnectSettings.Live);
                    break;
                default:
                    // Any other transaction type is rejected before a request model is built or
                    // anything is sent.
                    throw new System.ArgumentException($"{parameter.TransactionType} transaction type isn't supported.");
            }

            var result = GetSubmitTransactionResult(response);
            // Runs on both success and failure, and passes null when the parameter has no card.
            tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, result);

            return result;
        }

        /// <summary>
        /// Builds a request tied to an earlier transaction through OriginalRequestToken, which is
        /// serialized as the CTROUTD element.
        /// </summary>
        private FollowingTransaction CreateFollowingTransaction(SubmitTransactionParameter parameter, bool withAmount)
        {
            var followingTransaction = new FollowingTransaction(paywareConnectSettings, parameter.TransactionType, parameter.OverridePaymentGatewaySettings)
                .WithOriginalRequestToken(parameter.OriginalRequestToken);

            if (withAmount)
            {
                followingTransaction.WithAmount(parameter.Amount);
            }

            return followingTransaction;
        }

        private InitialTransaction CreateInitialTransaction(SubmitTransactionParameter parameter)
        {
            // The card number and security code each go through GetTokenExValue before being
            // stored, and the second call passes true for the security code.
            return new InitialTransaction(paywareConnectSettings, parameter.TransactionType, parameter.OverridePaymentGatewaySettings)
                .WithCard(parameter.CreditCard, tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber), tokenExUtilities.GetTokenExValue(parameter.CreditCard.SecurityCode, true))
                .WithCustomer(parameter.BillToAddress)
                .WithAmount(parameter.Amount)
                .WithOrderNumber(parameter.ReferenceNumber);
        }

        private SubmitTransactionResult GetSubmitTransactionResult(Response response)
        {
            // ResponseToken takes CTROUTD, the same element a later Capture, Void or Credit sends
            // back as its original transaction id.
            var result = new SubmitTransactionResult
            {
                Success = successResultCodes.Contains(response.ResultCode),
                ResponseToken = response.ClientBasedTransactionId,
                ResponseNumber = response.AuthCode
            };

            // With the vault setting on, GatewayProfileId repeats CTROUTD and GatewayToken takes
            // TROUTD.
            if (paywareConnectSettings.UseVault)
            {
                result.GatewayProfileId = response.ClientBasedTransactionId;
                result.GatewayToken = response.TransactionId;
            }

            // Example: ResultCode 4 is in the success list, so nothing is added; ResultCode 3 is
            // not, so ResponseText is appended to ResponseMessages.
            if (!result.Success)
            {
                result.ResponseMessages.Add(response.ResponseText);
            }

            return result;
        }
    }
}
