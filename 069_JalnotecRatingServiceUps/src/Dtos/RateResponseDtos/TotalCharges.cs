/*
 * Total charge of a rated shipment. GetUpsRatingResult parses MonetaryValue with the invariant
 * culture to price a ship via.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    [ProtoContract]
    public class TotalCharges
	{
        [ProtoMember(1)]
        public string CurrencyCode { get; set; }

        [ProtoMember(2)]
        public string MonetaryValue { get; set; }
	}
}
