/*
 * Status of a response, as a code string and a description string.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    [ProtoContract]
    public class ResponseStatus
    {
        [ProtoMember(1)]
        public string Code { get; set; }

        [ProtoMember(2)]
        public string Description { get; set; }
    }
}
