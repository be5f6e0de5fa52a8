/*
 * Builds the request's ShipTo element from the customer order. The name joins the ship-to first
 * and last names with a space, and the four ship-to address lines are copied as they are. City,
 * state abbreviation, two-letter ISO country code and postal code come from the order's ShipTo
 * address. Order 300 puts it between AddShipper and AddShipFrom.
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

    public sealed class AddShipTo : IPipe<UpsRatingParameter, UpsRatingResult>
    {
        public int Order
        {
            get { return 300; }
        }
        
        public UpsRatingResult Execute(IUnitOfWork unitOfWork, UpsRatingParameter parameter, UpsRatingResult result)
        {
            result.RateRequest.UpsRateRequest.UpsShipment.UpsShipTo = new Ship()
            {
                Name = parameter.CustomerOrder.STFirstName + " " + parameter.CustomerOrder.STLastName,
                Address = new UpsAddress()
                {
                    Address = new[]
                    {
                        parameter.CustomerOrder.STAddress1,
                        parameter.CustomerOrder.STAddress2,
                        parameter.CustomerOrder.STAddress3,
                        parameter.CustomerOrder.STAddress4,
                    },
                    City = parameter.CustomerOrder.ShipTo.City,
                    StateProvinceCode = parameter.CustomerOrder.ShipTo.State?.Abbreviation,
                    CountryCode = parameter.CustomerOrder.ShipTo.Country.IsoCode2,
                    PostalCode = parameter.CustomerOrder.ShipTo.PostalCode
                }
            };

            return result;
        }
    }
}
