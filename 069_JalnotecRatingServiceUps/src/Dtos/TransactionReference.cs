/*
 * Transaction reference holding a CustomerContext string; it appears in both the request and
 * response headers.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos
{
    [ProtoContract]
    public class TransactionReference
    {
        [ProtoMember(1)]
        public string CustomerContext { get; set; }
    }
}
