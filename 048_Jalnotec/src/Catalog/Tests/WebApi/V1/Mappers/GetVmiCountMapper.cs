/*
 * Maps VMI count API parameters to service parameters, and maps service results to a VmiCountModel
 * that links each count to its route.
 */
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.Tests.WebApi.V1.Mappers
{
    public class GetVmiCountMapper : IGetVmiCountMapper
	{
		protected readonly IUrlHelper UrlHelper;
		protected readonly IRouteDataProvider RouteDataProvider;

		public GetVmiCountMapper(IUrlHelper urlHelper, IRouteDataProvider routeDataProvider)
		{
			UrlHelper = urlHelper;
			RouteDataProvider = routeDataProvider;
		}
		
		public virtual GetVmiCountParameter MapParameter(VmiCountParameter apiParameter, HttpRequestMessage request)
		{
			// The API parameter goes straight into the service parameter's constructor; no query
			// string is read.
			return new GetVmiCountParameter(apiParameter);
		}

		public virtual VmiCountModel MapResult(GetVmiCountResult serviceResult, HttpRequestMessage request)
		{
		    // A result without a count maps to an empty model.
		    if (serviceResult.VmiCount == null)
            {
                return new VmiCountModel();
            }

		    // The location id is read only from the request's route. The request is used both here
		    // and for the VmiCountV1 link, which also carries the count and bin ids.
		    string vmiLocationId = RouteDataProvider.GetRouteValue(request, "vmiLocationId");

            return new VmiCountModel
			{
				Id = serviceResult.VmiCount.Id,
			    VmiBinId = serviceResult.VmiCount.VmiBinId,
			    ProductId = serviceResult.VmiCount.ProductId,
			    Count = serviceResult.VmiCount.Count,
			    CreatedOn = serviceResult.VmiCount.CreatedOn,
			    CreatedBy = serviceResult.VmiCount.CreatedBy,
			    Uri = UrlHelper.Link("VmiCountV1", new { vmiCountId = serviceResult.VmiCount.Id, vmiBinId = serviceResult.VmiCount.VmiBinId, vmiLocationId }, request)
			};
		}
	}
}
