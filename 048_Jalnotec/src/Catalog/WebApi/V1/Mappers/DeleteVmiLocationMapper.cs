/*
 * Wraps the location id of a delete request in the service's removal parameter without reading the
 * request itself; the result side returns null, so no model is sent back.
 */
using System;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class DeleteVmiLocationMapper : IDeleteVmiLocationMapper
    {
        public virtual RemoveVmiLocationParameter MapParameter(Guid id, HttpRequestMessage request)
        {
            var serviceParameter = new RemoveVmiLocationParameter(id);

            return serviceParameter;
        }

        public virtual VmiLocationModel MapResult(RemoveVmiLocationResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
