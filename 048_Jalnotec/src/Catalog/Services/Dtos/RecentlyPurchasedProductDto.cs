/*
 * Records one product's ERP number, unit of measure and the time it was previously purchased.
 */
namespace Jalnotec.Catalog.Services.Dtos
{
    public class RecentlyPurchasedProductDto
    {
        public string ErpNumber { get; set; }

        public string UnitOfMeasure { get; set; }
        
        public System.DateTime PreviouslyPurchased { get; set; }
    }
}
