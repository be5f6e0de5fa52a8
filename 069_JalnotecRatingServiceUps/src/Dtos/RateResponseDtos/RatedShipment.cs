/*
 * One rated service option in a rate response. GetUpsRatingResult matches Service.Code against
 * each ship via's ShipCode. It then parses TotalCharges.MonetaryValue as an invariant-culture
 * decimal; shipments with null TotalCharges are skipped in that price lookup.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    [ProtoContract]
    public class RatedShipment
    {
        [ProtoMember(1)]
        public Service Service { get; set; }

        [ProtoMember(2)]
        public BillingWeight BillingWeight { get; set; }

        [ProtoMember(3)]
        public TransportationCharges TransportationCharges { get; set; }

        [ProtoMember(4)]
        public ServiceOptionsCharges ServiceOptionsCharges { get; set; }

        [ProtoMember(5)]
        public TotalCharges TotalCharges { get; set; }

        [ProtoMember(6)]
        public GuaranteedDelivery GuaranteedDelivery { get; set; }
    }
}
