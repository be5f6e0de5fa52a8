/*
 * Rate response: a status header plus the rated shipments, which are read from the JSON
 * RatedShipment array. Both properties carry protobuf member numbers.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos
{
    using Jalnotec.RatingService.Ups.Dtos.RateResponseDtos;

    [ProtoContract]
	public class RateResponse
	{
        [ProtoMember(1)]
        public Response Response{ get; set; }

        [ProtoMember(2)]
        [Newtonsoft.Json.JsonProperty("RatedShipment")]
        public List<RatedShipment> RatedShipments { get; set; }
    }
}
