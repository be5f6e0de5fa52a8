/*
 * Pricing rule contract: a match test and a price computation on PriceData, plus a unit-of-measure
 * flag.
 */
namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    public interface IPriceCalculation
    {
        bool AdjustsForUom { get; }

        bool IsMatch(PriceData priceData);

        decimal CalculatePrice(PriceData priceData);
    }
}
