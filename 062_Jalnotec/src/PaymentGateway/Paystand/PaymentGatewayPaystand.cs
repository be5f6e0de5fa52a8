/*
 * Turns a gateway transaction request into Paystand calls through IPaystandClient and maps the
 * reply to a SubmitTransactionResult. A website id on the request first retargets both the
 * settings and the client, so credentials and base URL match that site before any call. Sale and
 * Authorization create a payment, and Credit creates a refund against an earlier payment. Bill
 * makes no call at all, and any other type throws.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PaymentGateway.Paystand.Dto;
using System;

namespace Jalnotec.PaymentGateway.Paystand
{
    [DependencyName("Paystand")]
    public class PaymentGatewayPaystand : PaymentGatewayBase
    {
        private readonly PaystandSettings paystandSettings;

        private readonly IPaystandClient paystandClient;

        public PaymentGatewayPaystand(PaystandSettings paystandSettings,IPaystandClient paystandClient)
        {
                this.paystandSettings = paystandSettings;
                this.paystandClient = paystandClient;

        }

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
       
            // Both need the override, because the settings supply credentials and the client
            // rebuilds its base URL from the Live flag.
            if (parameter.WebsiteId.HasValue)
            {
                paystandSettings.OverrideCurrentWebsite(parameter.WebsiteId);
                paystandClient.OverrideSettingsWebsiteId((Guid)parameter.WebsiteId);
            }

            BaseModel transaction;


            switch (parameter.TransactionType)
            {
                // Bill only checks that a card token is present and echoes it back as response
                // number, token and gateway token, with the payer id as profile id. A null card or
                // a blank CardNumber gives Success false.
                case TransactionType.Bill:
                    return new SubmitTransactionResult { Success = parameter.CreditCard != null && parameter.CreditCard.CardNumber.IsNotBlank(), ResponseToken = parameter.CreditCard?.CardNumber ,ResponseNumber = parameter.CreditCard?.CardNumber, GatewayProfileId = parameter.PayerId,GatewayToken = parameter.CreditCard?.CardNumber };
                // Sale charges the token carried in CardNumber, so CreditCard must not be null
                // here.
                case TransactionType.Sale:
                    var requestSale = new Payment
                    {
                        Amount = parameter.Amount,
                        Currency = parameter.CurrencyCode,
                        TokenId = parameter.CreditCard.CardNumber
                    };
                    transaction = paystandClient.CreatePayment(requestSale);
                    break;
                // Authorization charges the token from OriginalRequestToken instead of the card.
                case TransactionType.Authorization:
                    var requestAuth = new Payment
                    {
                        Amount = parameter.Amount,
                        Currency = parameter.CurrencyCode,
                        TokenId = parameter.OriginalRequestToken
                    };

                    transaction = paystandClient.CreatePayment(requestAuth);

                    break;
                // Credit refunds the payment whose id arrives in OriginalRequestToken, posting
                // only Amount and Currency.
                case TransactionType.Credit:
                    var request = new Refund
                    {
                        Amount = parameter.Amount,
                        Currency = parameter.CurrencyCode
                    };

                    transaction = paystandClient.CreateRefund(request, parameter.OriginalRequestToken);

                    break;
                default:
                    throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
            }

            SubmitTransactionResult submitTransactionResult;

            // Success needs both a blank Message and no Error, and a payment reply also supplies
            // the payer and token ids.
            if(transaction is Payment payment)
            {
                submitTransactionResult  = new SubmitTransactionResult()
                {
                    ResponseNumber = payment.Id,
                    ResponseToken = payment.Id,
                    Success = transaction.Message.IsBlank() && transaction.Error == null,
                    GatewayProfileId = payment.PayerId,
                    GatewayToken = payment.TokenId
                };

            }else
            {
                submitTransactionResult = new SubmitTransactionResult()
                {
                    ResponseNumber = transaction.Id,
                    ResponseToken = transaction.Id,
                    Success = transaction.Message.IsBlank() && transaction.Error == null
                };

            }


            // The message prefers the detailed Description and Explanation pair, falling back to
            // the top-level error Description.
            if (transaction.Error != null)
            {
                submitTransactionResult.ResponseMessages.Add(transaction.Error.Details != null ? transaction.Error.Details.Description + " " + transaction.Error.Details.Explanation : transaction.Error.Description);
            }

            return submitTransactionResult;
        }
    }
}
