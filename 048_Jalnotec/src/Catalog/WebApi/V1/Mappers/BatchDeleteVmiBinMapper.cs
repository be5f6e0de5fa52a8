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
	/// Maps a BatchDelete for a VMI Bin request to a Batch Delete Service Parameter
	/// </summary>
	public class BatchDeleteVmiBinMapper : IBatchDeleteVmiBinMapper
	{
		/// <summary>
		/// The id collection is passed through unchanged; null, empty or duplicate ids reach the
		/// service as given.
		/// </summary>
		public virtual BatchRemoveVmiBinParameter MapParameter(ICollection<Guid> ids, HttpRequestMessage request)
		{
			return new BatchRemoveVmiBinParameter(ids);
		}

		public virtual VmiBinCollectionModel MapResult(BatchRemoveVmiBinResult serviceResult, HttpRequestMessage request)
		{
            // Always null, so callers get no model of the removed bins.
            return null;
		}
	}
}
