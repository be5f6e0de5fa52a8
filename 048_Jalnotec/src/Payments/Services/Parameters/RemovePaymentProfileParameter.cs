/*
 * Identifies a stored payment profile to remove by its id, with bill-to and user profile ids and
 * optional gateway setting overrides.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Payments.Services.Parameters
{
    public class RemovePaymentProfileParameter : ParameterBase
    {
        public Guid? BillToId { get; set; }

        public string PaymentProfileId { get; set; }
        
        public Guid? UserProfileId { get; set; }

        public IDictionary<string, string> OverridePaymentGatewaySettings { get; set; }
    }
}
