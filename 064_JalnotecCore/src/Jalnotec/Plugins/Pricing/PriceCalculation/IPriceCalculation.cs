namespace Jalnotec.Plugins.Pricing.PriceCalculation
{
    public interface IPriceCalculation
    {
        /// <summary>
        /// Determines whether the product is priced based on a "per unit of measure" 
        /// </summary>
        bool AdjustsForUom { get; }

        /// <summary>
        /// Reports whether this calculation applies to the given price data.
        /// </summary>
        bool IsMatch(PriceData priceData);
        decimal CalculatePrice(PriceData priceData);
    }
}
