/*
 * One Level 3 line item. The factory sets LineItemTotal to UnitNetPrice times QtyOrdered and sets
 * DiscountIndicator when net is below regular price. CommodityCode is filled only for Visa, and
 * GrossNetIndicator is set false.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto
{
    public class PayeezyRequestItem
    {
        public string CommodityCode { get; set; }

        public string Description { get; set; }

        public string ProductCode { get; set; }

        public decimal Quantity { get; set; }

        public decimal UnitCost { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal LineItemTotal { get; set; }

        public bool DiscountIndicator { get; set; }

        public bool GrossNetIndicator { get; set; }
    }
}
