/*
 * Maps a VMI location creation request to the add-location service parameter, and the add result
 * back to an API model. MapParameter wraps the request body without reading the HTTP request.
 * MapResult hands the nested get-location result to the injected get-location mapper, so a created
 * location is returned in the same shape as a fetched one.
 */
using System.Net.Http;
using System.Net.Http.Formatting;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;

    public class PostVmiLocationMapper : IPostVmiLocationMapper
    {
        protected readonly IGetVmiLocationMapper GetVmiLocationMapper;

        public PostVmiLocationMapper(IGetVmiLocationMapper getVmiLocationMapper)
        {
            this.GetVmiLocationMapper = getVmiLocationMapper;
        }

        public virtual AddVmiLocationParameter MapParameter(VmiLocationModel apiParameter, HttpRequestMessage request)
        {
            return new AddVmiLocationParameter(apiParameter);
        }

        public virtual VmiLocationModel MapResult(AddVmiLocationResult serviceResult, HttpRequestMessage request)
        {
            return this.GetVmiLocationMapper.MapResult(serviceResult.GetVmiLocationResult, request);
        }
    }
}
