/*
 * Filter for the message list; a null CustomerOrderId skips the order filter and the Process
 * match.
 */
using System;
using Jalnotec.Core.Services;


namespace Jalnotec.Message.Services.Parameters
{
	public class GetMessageCollectionParameter : ParameterBase
	{
		public Guid? CustomerOrderId { get; set; }

		public string Process { get; set; }
	}
}
