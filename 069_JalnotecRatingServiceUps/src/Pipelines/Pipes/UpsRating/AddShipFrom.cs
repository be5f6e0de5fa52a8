/*
 * Copies the configured ship-from address into the request shipment's ShipFrom element. The three
 * address lines, city, region, country and postal code come from the parameter's ShipFromAddress
 * unchanged, with Region sent as the state or province code. AddShipper builds the same address
 * for the shipper. With Order 400 it runs after AddShipTo and before AddPackages.
 */
namespace Jalnotec.RatingService.Ups.Pipelines.Pipes.UpsRating
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.RatingService.Ups.Dtos;
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos;
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos;
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos;
    using Jalnotec.RatingService.Ups.Pipelines.Parameters;
    using Jalnotec.RatingService.Ups.Pipelines.Results;

    public sealed class AddShipFrom : IPipe<UpsRatingParameter, UpsRatingResult>
    {
        public int Order
        {
            get { return 400; }
        }
        
        public UpsRatingResult Execute(IUnitOfWork unitOfWork, UpsRatingParameter parameter, UpsRatingResult result)
        {
            // Replaces any earlier ShipFrom value; a null ShipFromAddress throws when its fields
            // are read here.
            result.RateRequest.UpsRateRequest.UpsShipment.UpsShipFrom = new Ship()
            {
                Address = new UpsAddress()
                {
                    Address = new[]
                    {
                        parameter.ShipFromAddress.Address1,
                        parameter.ShipFromAddress.Address2,
                        parameter.ShipFromAddress.Address3,
                    },
                    City = parameter.ShipFromAddress.City,
                    StateProvinceCode = parameter.ShipFromAddress.Region,
                    CountryCode = parameter.ShipFromAddress.Country,
                    PostalCode = parameter.ShipFromAddress.PostalCode
                }
            };

            return result;
        }
    }
}
