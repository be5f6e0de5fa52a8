/*
 * Per-package charges and weights from a rate response. Unlike RatedShipment it has no protobuf
 * attributes, and its amounts stay strings.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    public class RatedPackage
    {
        public TransportationCharges TransportationCharges { get; set; }

        public ServiceOptionsCharges ServiceOptionsCharges { get; set; }

        public TotalCharges TotalCharges { get; set; }

        public string Weight { get; set; }

        public BillingWeight BillingWeight { get; set; }
    }
}
