/*
 * Maps a bill-to create request. The model is copied field by field onto a new add parameter, and
 * the created result is shaped by the get-bill-to mapper, so the response has the same form as a
 * read.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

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
            var addBillToParameter = new AddBillToParameter();
            // No id is set here; the parameter carries only what the object mapper copies from the
            // model.
            this.ObjectToObjectMapper.Map(model, addBillToParameter);
            return addBillToParameter;
        }

        public virtual BillToModel MapResult(AddBillToResult serviceResult, HttpRequestMessage request)
        {
            // Returns null when the nested get result has no bill-to.
            return this.GetBillToMapper.MapResult(serviceResult.GetBillToResult, request);
        }
    }
}
