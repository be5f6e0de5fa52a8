/*
 * Carries the input for adding a stored payment profile: the bill-to, currency, card details,
 * optional gateway setting overrides and an add-payment-transaction result.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Payments.Services.Results;

namespace Jalnotec.Payments.Services.Parameters
{
    public class AddPaymentProfileParameter : ParameterBase
    {
        public Guid? BillToId { get; set; }

        public string CurrencyCode { get; set; }

        public CreditCardDto CreditCard { get; set; }

        public IDictionary<string, string> OverridePaymentGatewaySettings { get; set; }

        public AddPaymentTransactionResult AddPaymentResult { get; set; }
    }
    
}
