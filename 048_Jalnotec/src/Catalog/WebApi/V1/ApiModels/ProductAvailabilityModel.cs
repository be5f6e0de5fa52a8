/*
 * Response wrapping a single availability DTO for a product.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class ProductAvailabilityModel : BaseModel
    {
        public AvailabilityDto Availability { get; set; }
    }
}
