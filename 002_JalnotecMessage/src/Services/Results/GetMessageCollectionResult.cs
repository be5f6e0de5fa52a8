/*
 * Output shared by the collection handlers. GetMessagesQuery sets the two deferred queries, and
 * GetMessagesForCustomerOrder adds to GetMessageResults, which starts as an empty collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;


namespace Jalnotec.Message.Services.Results
{
	public class GetMessageCollectionResult : ResultBase
	{
		public GetMessageCollectionResult()
		{
			this.GetMessageResults = new Collection<GetMessageResult>();
		}


		public ICollection<GetMessageResult> GetMessageResults { get; set; }

		public IQueryable<Data.Entities.Message> MessageQuery { get; set; }

		public IQueryable<MessageStatus> MessageStatusQuery { get; set; }
	}
}
