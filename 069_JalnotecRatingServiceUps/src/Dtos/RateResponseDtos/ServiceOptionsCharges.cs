/*
 * Charges for service options on a rated shipment, as currency code and monetary value text.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    [ProtoContract]
    public class ServiceOptionsCharges
	{
        [ProtoMember(1)]
        public string CurrencyCode { get; set; }

        [ProtoMember(2)]
        public string MonetaryValue { get; set; }
	}
}
