/*
 * Maps a bill-to update. The incoming model is copied onto a new update parameter, and the service
 * result is shaped by reusing the get-bill-to mapper, so update responses have the same form as
 * reads.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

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
            var updateBillToParameter = new UpdateBillToParameter();

            this.ObjectToObjectMapper.Map(model, updateBillToParameter);

            // Set after the general copy, so the resolved id replaces anything the object mapper
            // wrote to BillToId.
            updateBillToParameter.BillToId = model.Id.ToCurrentOrGuid();

            return updateBillToParameter;
        }

        public virtual BillToModel MapResult(UpdateBillToResult serviceResult, HttpRequestMessage request)
        {
            // Returns null when the nested get result has no bill-to, as GetBillToMapper.MapResult
            // does.
            return this.GetBillToMapper.MapResult(serviceResult.GetBillToResult, request);
        }
    }
}
