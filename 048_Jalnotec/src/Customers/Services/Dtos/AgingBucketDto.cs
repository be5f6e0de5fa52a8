/*
 * Holds one aging bucket: a numeric amount, its display text and a label.
 */
namespace Jalnotec.Customers.Services.Dtos
{
    public class AgingBucketDto
    {
        public decimal Amount { get; set; }

        public string AmountDisplay { get; set; }

        public string Label { get; set; }
    }
}
