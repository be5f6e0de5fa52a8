/*
 * Billing weight of a rated shipment: a unit code pair and the weight kept as text.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    [ProtoContract]
	public class BillingWeight
	{
        [ProtoMember(1)]
        public CodeDescriptionType UnitOfMeasurement { get; set; }

        [ProtoMember(2)]
        public string Weight { get; set; }
	}
}
