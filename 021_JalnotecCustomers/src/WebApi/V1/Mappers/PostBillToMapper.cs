/*
 * Converts a new bill-to posted to the API into the service's add parameter, and returns the
 * created bill-to in the get-bill-to mapper's shape.
 */
using System.Net.Http;
using AutoMapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    public class PostBillToMapper : IPostBillToMapper
    {
        protected readonly IGetBillToMapper GetBillToMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PostBillToMapper(IGetBillToMapper getBillToMapper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.GetBillToMapper = getBillToMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual AddBillToParameter MapParameter(BillToModel model, HttpRequestMessage request)
        {
            var serviceParameter = new AddBillToParameter();
            // Only the general object mapping is applied; unlike the patch mapper, no BillToId is
            // set from the model's Id.
            ObjectToObjectMapper.Map(model, serviceParameter);

            return serviceParameter;
        }

        /// <summary>
        /// Unwraps GetBillToResult from the add result and hands it to the get-bill-to mapper.
        /// </summary>
        public virtual BillToModel MapResult(AddBillToResult serviceResult, HttpRequestMessage request)
        {
            return GetBillToMapper.MapResult(serviceResult.GetBillToResult, request);
        }
    }
}
