/*
 * API response model that wraps a list of messages.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;


namespace Jalnotec.Message.WebApi.V1.ApiModels
{
	public class MessageCollectionModel : BaseModel
	{
		public ICollection<MessageModel> Messages { get; set; }
	}
}
