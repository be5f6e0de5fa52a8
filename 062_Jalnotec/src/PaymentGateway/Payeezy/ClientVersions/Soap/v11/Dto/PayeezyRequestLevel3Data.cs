/*
 * Level 3 block built for American Express, Mastercard or Visa cards. The discount, duty and
 * freight amounts are assigned only for Visa and otherwise stay null; ShipTo is assigned only for
 * American Express.
 */
using System.Collections.Generic;

namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto
{
    public class PayeezyRequestLevel3Data
    {
        public decimal TaxAmount { get; set; }

        public decimal? DiscountAmount { get; set; }

        public decimal? DutyAmount { get; set; }

        public decimal? FreightAmount { get; set; }

        public PayeezyRequestShipTo ShipTo { get; set; }

        public List<PayeezyRequestItem> Items { get; set; }

        public string ShipFromZip { get; set; }
    }
}
