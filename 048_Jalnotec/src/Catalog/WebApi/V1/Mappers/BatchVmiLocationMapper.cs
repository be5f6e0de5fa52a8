/*
 * Maps a batch VMI location request into the service's add-collection parameter, then maps the
 * service result back into an API collection model. MapParameter wraps each incoming location one
 * to one and carries the validation-only flag through. MapResult takes one of two paths. Without
 * collisions, each added location goes through the injected single-location mapper. With
 * collisions, the colliding locations are copied field by field, each linked by its name. Either
 * way, the collection gets a batch link.
 */
using System;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi.Interfaces;
using Newtonsoft.Json;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
	public class BatchVmiLocationMapper : IBatchVmiLocationMapper
	{
		protected readonly IUrlHelper UrlHelper;

		private IPostVmiLocationMapper postVmiLocationMapper;

		public BatchVmiLocationMapper(IPostVmiLocationMapper postVmiLocationMapper, IUrlHelper urlHelper)
		{
			this.postVmiLocationMapper = postVmiLocationMapper;
			this.UrlHelper = urlHelper;
		}

		public virtual AddVmiLocationCollectionParameter MapParameter(VmiLocationBatchCollectionParameter param, HttpRequestMessage request)
		{
			// Select is lazy, so each AddVmiLocationParameter is built only when the collection is
			// enumerated.
			var mappedParameter = new AddVmiLocationCollectionParameter()
			{
				AddVmiLocationCollection = param.VmiLocations.Select(location => new AddVmiLocationParameter(location)),
				ValidationOnly = param.ValidationOnly
			};

			return mappedParameter;
		}

		public virtual VmiLocationCollectionModel MapResult(AddVmiLocationCollectionResult serviceResult, HttpRequestMessage request)
		{
			var mappedResult = new VmiLocationCollectionModel();
			if (!serviceResult.CollisionsDetected)
			{
				foreach (var vmiLocationResult in serviceResult.AddVmiLocationResultCollection)
				{
					var mappedCurrentLocation = postVmiLocationMapper.MapResult(vmiLocationResult, request);
					mappedResult.VmiLocations.Add(mappedCurrentLocation);
				}
			}
			else if (serviceResult.CollisionsDetected)
			{
				// On collisions, the list is assigned rather than appended to, so it holds only
				// the colliding locations.
				mappedResult.VmiLocations = serviceResult.Collisions.Select(location => new VmiLocationModel()
				{
					Name = location.Name,
					ShipToId = location.ShipToId,
					BillToId = location.BillToId,
					UseBins = location.UseBins,
					IsPrimaryLocation = location.IsPrimaryLocation,
					Note = location.Note,
					Uri = UrlHelper.Link("VmiLocationV1", new { name = location.Name }, request)
				}).ToList();
			}

			// The location list itself is passed as the route values for the batch link.
			mappedResult.Uri = this.UrlHelper.Link("VmiLocationsBatchV1", mappedResult.VmiLocations, request);
			return mappedResult;
		}
	}
}
