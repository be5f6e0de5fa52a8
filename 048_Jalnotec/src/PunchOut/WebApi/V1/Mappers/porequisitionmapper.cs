/*
 * Maps the requisition endpoint's operation query value into the service parameter and copies the
 * service's HTML back out.
 */
using System.Net.Http;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.WebApi.V1.ApiModels;
using Jalnotec.PunchOut.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.PunchOut.WebApi.V1.Mappers
{
    public class PoRequisitionMapper : IPoRequisitionMapper
    {
        /// <summary>
        /// The operation string becomes PunchOutSessionMode as it is, so the controller's empty
        /// default stays empty.
        /// </summary>
        public virtual PoRequisitionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new PoRequisitionParameter
            {
                PunchOutSessionMode = apiParameter
            };
        }

        /// <summary>
        /// The controller's Html method sends this copied Html as a text/html response.
        /// </summary>
        public virtual PoRequisitionModel MapResult(PoRequisitionResult serviceResult, HttpRequestMessage request)
        {
            return new PoRequisitionModel
            {
                Html = serviceResult.Html
            };
        }
    }
}
