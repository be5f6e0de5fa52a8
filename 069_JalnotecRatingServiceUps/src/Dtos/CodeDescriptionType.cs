/*
 * Code and description pair used for UPS codes in both requests and responses, with protobuf
 * member numbers.
 */
using ProtoBuf;

namespace Jalnotec.RatingService.Ups.Dtos
{
    [ProtoContract]
	public class CodeDescriptionType
	{
        [ProtoMember(1)]
        public string Code{ get; set; }

        [ProtoMember(2)]
        public string Description { get; set; }
	}
}
