/*
 * Response header: a status code and description, plus a transaction reference, with protobuf
 * member numbers.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos.RateResponseDtos
{
    [ProtoContract]
    public class Response
    {
        [ProtoMember(1)]
        public ResponseStatus ResponseStatus{ get; set; }

        [ProtoMember(2)]
        public TransactionReference TransactionReference { get; set; }
    }
}
