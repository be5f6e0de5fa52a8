namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    /// <summary>
    /// One tax line of an order, with its amount formatted in the order's currency.
    /// </summary>
    public class OrderHistoryTaxDto
    {
        public string TaxCode { get; set; }

        public string TaxDescription { get; set; }

        public decimal TaxRate { get; set; }

        public decimal TaxAmount { get; set; }

        public string TaxAmountDisplay { get; set; }

        public int SortOrder { get; set; }
    }
}
