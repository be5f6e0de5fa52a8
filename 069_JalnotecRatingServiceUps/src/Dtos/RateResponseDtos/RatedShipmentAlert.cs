/*
 * Code and description pair for an alert attached to a rated shipment.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    public class RatedShipmentAlert
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }
}
