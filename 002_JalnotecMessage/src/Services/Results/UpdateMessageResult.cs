/*
 * Output of a message update; HasRead stays null when the request carried no read flag.
 */
using System;
using Jalnotec.Core.Services;


namespace Jalnotec.Message.Services.Results
{
	public class UpdateMessageResult : ResultBase
	{
		public Guid MessageId { get; set; }

		public Data.Entities.Message MessageObject { get; set; }

		public bool? HasRead { get; set; }
	}
}
