/*
 * Service of a rated shipment; its Code is compared with ship via ShipCode values when pricing.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    [ProtoContract]
	public class Service
	{
        [ProtoMember(1)]
        public string Code{ get; set; }

        [ProtoMember(2)]
        public string Description { get; set; }
	}
}
