/*
 * Builds the AddRmaParameter for the service straight from the posted RMA model. It then returns a
 * fresh RmaModel whose only content is a message that depends on the service result.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    public class PostRmaMapper : IPostRmaMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public PostRmaMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual AddRmaParameter MapParameter(RmaModel rmaModel, HttpRequestMessage request)
        {
            // The order number, notes and lines are passed through exactly as the model holds
            // them.
            return new AddRmaParameter(rmaModel.OrderNumber, rmaModel.Notes, rmaModel.RmaLines);
        }

        public virtual RmaModel MapResult(AddRmaResult serviceResult, HttpRequestMessage request)
        {
            var rmaModel = new RmaModel();

            // The success text is set only when the service returned no messages. Otherwise the
            // returned model has no message, and the service messages are not copied into it. For
            // order 1001 with no messages, the text ends "in order 1001".
            if (serviceResult.Messages.Count == 0)
            {
                rmaModel.Message = "Request submitted successfully for item(s) in order " + serviceResult.OrderNumber;
            }

            return rmaModel;
        }
    }
}
