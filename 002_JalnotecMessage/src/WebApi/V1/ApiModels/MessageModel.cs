/*
 * API model of one message, returned by both mappers and taken as input by PatchMessageMapper.
 */
using System;
using Jalnotec.Core.WebApi;


namespace Jalnotec.Message.WebApi.V1.ApiModels
{
	public class MessageModel : BaseModel
	{
		public Guid Id { get; set; }

		public string Body { get; set; }

		public string Subject { get; set; }

		public DateTime DateToDisplay { get; set; }

		public bool IsRead { get; set; }

		public string DisplayName { get; set; }
	}
}
