/*
 * Turns a request to delete a requisition line into a service parameter, and turns the service's
 * answer back into a requisition model. The requisition id comes from route data and the line id
 * comes from the action argument. The result reuses the get-requisition mapper, so a delete
 * returns the whole updated requisition.
 */
namespace Jalnotec.Requisition.WebApi.V1.Mappers
{
  using System.Net.Http;
  using Jalnotec.Core.Extensions;
  using Jalnotec.Requisition.Services.Parameters;
  using Jalnotec.Requisition.Services.Results;
  using Jalnotec.Requisition.WebApi.V1.ApiModels;
  using Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces;

  public class DeleteRequisitionLineMapper : IDeleteRequisitionLineMapper
  {
    /// <summary>
    /// Injected mapper that MapResult calls to build the returned requisition.
    /// </summary>
    protected readonly IGetRequisitionMapper GetRequisitionMapper;

    public DeleteRequisitionLineMapper(IGetRequisitionMapper getRequisitionMapper) => this.GetRequisitionMapper = getRequisitionMapper;

    /// <summary>
    /// The requisition id is taken from the route values under "requisitionid" rather than from an
    /// argument, and apiParameter supplies the line id; both strings go through ToGuid.
    /// </summary>
    public virtual RemoveRequisitionLineParameter MapParameter(string apiParameter, HttpRequestMessage request) => new RemoveRequisitionLineParameter(request.GetRouteData().Values["requisitionid"].ToString().ToGuid(), apiParameter.ToGuid());

    public virtual RequisitionModel MapResult(
      RemoveRequisitionLineResult serviceResult,
      HttpRequestMessage request)
    {
      // A null GetRequisitionResult gives a null model; otherwise the result has the same shape as
      // a GET on the requisition.
      return serviceResult.GetRequisitionResult == null ? null : this.GetRequisitionMapper.MapResult(serviceResult.GetRequisitionResult, request);
    }
  }
}
