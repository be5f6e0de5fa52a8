/*
 * Sets the request's Shipper element. The carrier's account number becomes ShipperNumber, and the
 * ship-from address (three lines, city, region as state or province code, country, postal code)
 * becomes the shipper address. The address mapping matches AddShipFrom field for field. Its Order
 * of 200 is below the other address and package pipes.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.RatingService.Ups.Dtos;
using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos;
using Jalnotec.RatingService.Ups.Pipelines.Parameters;
using Jalnotec.RatingService.Ups.Pipelines.Results;

namespace Jalnotec.RatingService.Ups.Pipelines.Pipes.UpsRating
{
    using Jalnotec.Core.Plugins.Pipelines;

    public sealed class AddShipper : IPipe<UpsRatingParameter, UpsRatingResult>
    {
        public int Order
        {
            get { return 200; }
        }
        
        public UpsRatingResult Execute(IUnitOfWork unitOfWork, UpsRatingParameter parameter, UpsRatingResult result)
        {
            result.RateRequest.UpsRateRequest.UpsShipment.UpsShipper = new Shipper()
            {
                ShipperNumber = parameter.Carrier.AccountNumber,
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
