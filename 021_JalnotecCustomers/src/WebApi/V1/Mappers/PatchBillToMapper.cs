/*
 * Converts a bill-to update request into the service's update parameter, and converts the
 * service's result back into the API model. The result side reuses the get-bill-to mapper, so an
 * updated bill-to comes back in the same shape as a fetched one.
 */
using System.Net.Http;
using AutoMapper;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    public class PatchBillToMapper : IPatchBillToMapper
    {
        protected readonly IGetBillToMapper GetBillToMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        public PatchBillToMapper(IGetBillToMapper getBillToMapper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.GetBillToMapper = getBillToMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual UpdateBillToParameter MapParameter(BillToModel model, HttpRequestMessage request)
        {
            var serviceParameter = new UpdateBillToParameter();
            ObjectToObjectMapper.Map(model, serviceParameter);
            // Set after the general mapping, so the id taken from the model's Id overrides any
            // BillToId the object mapper produced.
            serviceParameter.BillToId = model.Id.ToCurrentOrGuid();

            return serviceParameter;
        }

        /// <summary>
        /// Unwraps GetBillToResult and hands it to the get-bill-to mapper.
        /// </summary>
        public virtual BillToModel MapResult(UpdateBillToResult serviceResult, HttpRequestMessage request)
        {
            return GetBillToMapper.MapResult(serviceResult.GetBillToResult, request);
        }
    }
}
