/*
 * Bundles a Product entity, an available quantity and a GetProductAvailabilityParameter into one
 * object to pass between calls.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class ProductAvailabilityParameterDto
    {
        public Product Product { get; set; }

        public decimal AvailableQty { get; set; }

        public GetProductAvailabilityParameter GetProductAvailabilityParameter { get; set; }
    }
}
