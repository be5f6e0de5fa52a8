/*
 * Guaranteed delivery details of a rated shipment: business days in transit and a delivery-by
 * time, both as strings.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    [ProtoContract]
    public class GuaranteedDelivery
    {
        [ProtoMember(1)]
        public string BusinessDaysInTransit { get; set; }

        [ProtoMember(2)]
        public string DeliveryByTime { get; set; }
    }
}
