/*
 * Input for updating one message; a null IsRead means the read status is left unchanged.
 */
using System;
using Jalnotec.Core.Services;


namespace Jalnotec.Message.Services.Parameters
{
	public class UpdateMessageParameter : ParameterBase
	{
		public UpdateMessageParameter(Guid messageId)
		{
			this.MessageId = messageId;
		}


		public Guid MessageId { get; set; }

		public bool? IsRead { get; set; }
	}
}
