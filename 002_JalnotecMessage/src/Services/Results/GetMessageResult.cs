/*
 * Output of reading one message: ValidateMessage sets MessageObject, and GetMessage builds
 * MessageDto from it.
 */
using Jalnotec.Core.Services;
using Jalnotec.Message.Services.Dtos;


namespace Jalnotec.Message.Services.Results
{
	public class GetMessageResult : ResultBase
	{
		public MessageDto MessageDto { get; set; }

		public Data.Entities.Message MessageObject { get; set; }
	}
}
