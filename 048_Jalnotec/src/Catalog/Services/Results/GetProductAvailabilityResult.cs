/*
 * Holds a product's availability: an availability DTO, the on-hand quantity as a decimal, the
 * product entity and the product settings result.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetProductAvailabilityResult : ResultBase
    {
        public virtual AvailabilityDto Availability { get; set; }

        public virtual GetProductSettingsResult GetProductSettingsResult { get; set; }

        public virtual decimal QtyOnHand { get; set; }

        public virtual Product Product { get; set; }
    }
}
