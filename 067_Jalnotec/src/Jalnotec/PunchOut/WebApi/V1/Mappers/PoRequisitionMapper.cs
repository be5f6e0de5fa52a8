/*
 * Maps the requisition call. The incoming string is used as PunchOutSessionMode without checks,
 * and the result's Html becomes the only field set on the model, so Uri stays unset, unlike in the
 * other PunchOut mappers. The HttpRequestMessage is ignored in both directions.
 */
namespace Jalnotec.PunchOut.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using Jalnotec.PunchOut.WebApi.V1.ApiModels;
    using Jalnotec.PunchOut.WebApi.V1.Mappers.Interfaces;

    public class PoRequisitionMapper : IPoRequisitionMapper
    {
        public virtual PoRequisitionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new PoRequisitionParameter
            {
                PunchOutSessionMode = apiParameter
            };
        }

        public virtual PoRequisitionModel MapResult(PoRequisitionResult serviceResult, HttpRequestMessage request)
        {
            return new PoRequisitionModel()
            {
                Html = serviceResult.Html
            };
        }
    }
}
