/*
 * Builds the service parameter for removing a VMI bin from the bin id given with a request.
 */
using System.Net.Http;

using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class DeleteVmiBinMapper : IDeleteVmiBinMapper
    {
        /// <summary>
        /// The request is not read, so the parameter carries only the bin id.
        /// </summary>
        public virtual RemoveVmiBinParameter MapParameter(System.Guid vmiBinId, HttpRequestMessage request)
        {
            return new RemoveVmiBinParameter(vmiBinId);
        }

        public virtual VmiBinModel MapResult(RemoveVmiBinResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
