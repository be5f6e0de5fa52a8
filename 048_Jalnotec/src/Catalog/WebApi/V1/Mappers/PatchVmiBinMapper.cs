/*
 * Handles a bin update. The service parameter is built from the current site context and the
 * submitted bin model. The result is mapped by the single-bin mapper, so the update response has
 * the same shape as a bin fetch.
 */
using System.Net.Http;

using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Context;

using ParameterMapping = Jalnotec.Catalog.WebApi.V1.ApiModels.VmiBinModel;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class PatchVmiBinMapper : IPatchVmiBinMapper
    {
        protected readonly IGetVmiBinMapper GetVmiBinMapper;

        public PatchVmiBinMapper(IGetVmiBinMapper getVmiBinMapper)
        {
            GetVmiBinMapper = getVmiBinMapper;
        }

        public virtual UpdateVmiBinParameter MapParameter(ParameterMapping apiParameter, HttpRequestMessage request)
        {
            // SiteContext.Current is read at call time, so this depends on the ambient context of
            // the current call.
            return new UpdateVmiBinParameter(SiteContext.Current, apiParameter);
        }

        public virtual VmiBinModel MapResult(UpdateVmiBinResult serviceResult, HttpRequestMessage request)
        {
            // Unwraps the bin result inside the update result and delegates, so any change to the
            // get-bin mapping changes this response too.
            return GetVmiBinMapper.MapResult(serviceResult.GetVmiBinResult, request);
        }
    }
}
