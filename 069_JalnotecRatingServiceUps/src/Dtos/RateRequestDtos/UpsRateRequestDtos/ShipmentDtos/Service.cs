/*
 * Request-side service element held by Shipment.UpsService; it has no serialized properties.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos
{
    public class Service
    {
    }
}
