/*
 * Maps a single requisition line request and result. MapParameter reads the requisition id from
 * route data and the line id from the API argument, converting both to Guids. MapResult maps the
 * line record to the API model, adds its link, and fills the user and date fields from related
 * records.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;
using Jalnotec.Requisition.WebApi.V1.ApiModels;
using Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces;
using System.Net.Http;
using Net = System.Net.Http;

namespace Jalnotec.Requisition.WebApi.V1.Mappers
{
    public class GetRequisitionLineMapper : IGetRequisitionLineMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetRequisitionLineMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetRequisitionLineParameter MapParameter(string apiParameter, Net.HttpRequestMessage request)
        {
            // Expects a requisitionid value in the request's route data; the line id comes from
            // the method argument.
            return new GetRequisitionLineParameter(request.GetRouteData().Values["requisitionid"].ToString().ToGuid(), apiParameter.ToGuid());
        }

        public virtual RequisitionLineModel MapResult(GetRequisitionLineResult serviceResult, Net.HttpRequestMessage request)
        {
            var result = ObjectToObjectMapper.Map<OrderLineRequisition, RequisitionLineModel>(serviceResult.RequisitionLine);
            result.Uri = UrlHelper.Link("RequisitionLineV1", new { requisitionLineId = result.Id }, request);
            // The three user fields stay null when the line has no user profile.
            result.FirstName = serviceResult.RequisitionLine.UserProfile?.FirstName;
            result.LastName = serviceResult.RequisitionLine.UserProfile?.LastName;
            result.UserName = serviceResult.RequisitionLine.UserProfile?.UserName;
            // Prefers the original order's date, converted to local time. If the line has no
            // original order line, the line's own creation time is used instead.
            result.OrderDate = serviceResult.RequisitionLine.OriginalOrderLine?.CustomerOrder.OrderDate.LocalDateTime ?? serviceResult.RequisitionLine.CreatedOn.LocalDateTime;
            return result;
        }
    }
}
