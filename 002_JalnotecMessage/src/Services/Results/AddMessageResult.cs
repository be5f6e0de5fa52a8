/*
 * Output of adding a message, carrying the entity and the MessageDto that PostMessageMapper turns
 * into the API model.
 */
using System;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Message.Services.Dtos;


namespace Jalnotec.Message.Services.Results
{
	public class AddMessageResult : ResultBase
	{
		public Data.Entities.Message MessageObject { get; set; }

		public MessageDto MessageDto { get; set; }
		public Guid ToUserProfileId { get; set; }
	}
}
