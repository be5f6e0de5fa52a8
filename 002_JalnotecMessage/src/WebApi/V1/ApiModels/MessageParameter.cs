/*
 * API request body for posting a message, which PostMessageMapper maps onto AddMessageParameter.
 */
using System;
using Jalnotec.Core.WebApi;


namespace Jalnotec.Message.WebApi.V1.ApiModels
{
	public class MessageParameter : BaseParameter
	{
		public Guid? CustomerOrderId { get; set; }
		public Guid? ToUserProfileId { get; set; }

		public string Subject { get; set; }

		public string Message { get; set; }

		public string Process { get; set; }

		public string ToUserProfileName { get; set; }
	}
}
