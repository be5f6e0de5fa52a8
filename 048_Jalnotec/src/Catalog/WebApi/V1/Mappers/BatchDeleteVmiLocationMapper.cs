using System;
using System.Collections.Generic;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
	/// <summary>
	/// Maps a BatchDelete for a VMI Location request to a Batch Delete Service Parameter
	/// </summary>
	public class BatchDeleteVmiLocationMapper : IBatchDeleteVmiLocationMapper
	{
		/// <summary>
		/// Wraps the ids from the query string without filtering; empty or duplicate entries are
		/// left for the service to handle.
		/// </summary>
		public virtual BatchRemoveVmiLocationParameter MapParameter(ICollection<Guid> ids, HttpRequestMessage request)
		{
			return new BatchRemoveVmiLocationParameter(ids);
		}

		public virtual VmiLocationCollectionModel MapResult(BatchRemoveVmiLocationResult serviceResult, HttpRequestMessage request)
		{
			// Always null, so the batch delete endpoint returns no collection of removed
			// locations.
			return null;
		}
	}
}
