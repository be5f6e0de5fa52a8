/*
 * Input for reading one message. The collection handler fills Message and MessageStatuses and sets
 * SkipValidation, so no second lookup or target check happens.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;


namespace Jalnotec.Message.Services.Parameters
{
	public class GetMessageParameter : ParameterBase
	{
		public GetMessageParameter(Guid messageId)
		{
			this.MessageId = messageId;
		}

		public Guid MessageId { get; set; }

		public Data.Entities.Message Message { get; set; }

		public ICollection<MessageStatus> MessageStatuses { get; set; }

		public bool SkipValidation { get; set; }
	}
}
