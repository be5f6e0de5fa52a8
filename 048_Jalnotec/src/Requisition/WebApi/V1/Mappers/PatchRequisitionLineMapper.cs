/*
 * Adapts a line update. MapParameter builds the update from the route's requisition id plus the
 * model's line id and quantity. MapResult returns the requisition as mapped by
 * GetRequisitionMapper.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;
using Jalnotec.Requisition.WebApi.V1.ApiModels;
using Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces;
using System.Net.Http;
using Net = System.Net.Http;

namespace Jalnotec.Requisition.WebApi.V1.Mappers
{
    public class PatchRequisitionLineMapper : IPatchRequisitionLineMapper
    {
        protected readonly IGetRequisitionMapper GetRequisitionMapper;

        public PatchRequisitionLineMapper(IGetRequisitionMapper getRequisitionMapper)
        {
            this.GetRequisitionMapper = getRequisitionMapper;
        }

        public virtual UpdateRequisitionLineParameter MapParameter(RequisitionLineModel apiParameter, Net.HttpRequestMessage request)
        {
            // Only Id and QtyOrdered are read from the body model; its other fields are ignored.
            return new UpdateRequisitionLineParameter(request.GetRouteData().Values["requisitionid"].ToString().ToGuid(), apiParameter.Id.ToGuid(), apiParameter.QtyOrdered);
        }

        public virtual RequisitionModel MapResult(UpdateRequisitionLineResult serviceResult, Net.HttpRequestMessage request)
        {
            // When the handler leaves GetRequisitionResult unset, the response model is null
            // rather than a mapped requisition.
            return serviceResult.GetRequisitionResult == null ? null : GetRequisitionMapper.MapResult(serviceResult.GetRequisitionResult, request);
        }
    }
}
