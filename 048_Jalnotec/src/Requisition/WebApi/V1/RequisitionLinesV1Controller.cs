/*
 * Exposes requisition lines under a requisition as REST endpoints for listing, fetching, patching
 * and deleting. Each action passes its bound input to the base ExecuteAsync, together with a
 * mapper and a requisition service method. The type arguments give, in order: the mapper, the
 * incoming API value, the service parameter, the service result and the model returned. The
 * controller holds no state beyond the injected service and its four mappers, one per action.
 */
namespace Jalnotec.Requisition.WebApi.V1
{
  using System.Threading.Tasks;
  using System.Web.Http;
  using System.Web.Http.Description;
  using Jalnotec.Core.Attributes;
  using Jalnotec.Core.Plugins.Utilities;
  using Jalnotec.Core.WebApi;
  using Jalnotec.Requisition.Services;
  using Jalnotec.Requisition.Services.Parameters;
  using Jalnotec.Requisition.WebApi.V1.ApiModels;
  using Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces;

  /// <summary>
  /// The attribute applies to every action; the class route carries the RequisitionId segment that
  /// each action's route is added to.
  /// </summary>
  [RememberUserAuthorize]
  [Route("api/v1/requisitions/{RequisitionId}/requisitionlines")]
  public class RequisitionLinesV1Controller : BaseApiController
  {
    /// <summary>
    /// Shared by all four actions; each passes a different method of it as the service call.
    /// </summary>
    private readonly IRequisitionService requisitionService;
    private readonly IGetRequisitionLineCollectionMapper getRequisitionLineCollectionMapper;
    private readonly IGetRequisitionLineMapper getRequisitionLineMapper;
    private readonly IPatchRequisitionLineMapper patchRequisitionLineMapper;
    private readonly IDeleteRequisitionLineMapper deleteRequisitionLineMapper;

    public RequisitionLinesV1Controller(
      ICookieManager cookieManager,
      IRequisitionService requisitionService,
      IGetRequisitionLineCollectionMapper getRequisitionLineCollectionMapper,
      IGetRequisitionLineMapper getRequisitionLineMapper,
      IPatchRequisitionLineMapper patchRequisitionLineMapper,
      IDeleteRequisitionLineMapper deleteRequisitionLineMapper)
      : base(cookieManager)
    {
      this.requisitionService = requisitionService;
      this.getRequisitionLineCollectionMapper = getRequisitionLineCollectionMapper;
      this.getRequisitionLineMapper = getRequisitionLineMapper;
      this.patchRequisitionLineMapper = patchRequisitionLineMapper;
      this.deleteRequisitionLineMapper = deleteRequisitionLineMapper;
    }

    /// <summary>
    /// The route name lets links to the line collection be generated.
    /// </summary>
    [Route("", Name = "RequisitionLinesV1")]
    [ResponseType(typeof (RequisitionLineCollectionModel))]
    [HttpGet]
    public Task<IHttpActionResult> GetCollectionAsync([FromUri] RequisitionLineCollectionParameter parameter) => ExecuteAsync<IGetRequisitionLineCollectionMapper, RequisitionLineCollectionParameter, GetRequisitionLineCollectionParameter, Jalnotec.Requisition.Services.Results.GetRequisitionLineCollectionResult, RequisitionLineCollectionModel>(this.getRequisitionLineCollectionMapper, this.requisitionService.GetRequisitionLineCollection, parameter);

    /// <summary>
    /// The route name lets links to a single line be generated.
    /// </summary>
    [Route("{requisitionLineId}", Name = "RequisitionLineV1")]
    [ResponseType(typeof (RequisitionLineModel))]
    [HttpGet]
    public Task<IHttpActionResult> GetAsync(string requisitionId, string requisitionLineId) => ExecuteAsync<IGetRequisitionLineMapper, string, GetRequisitionLineParameter, Jalnotec.Requisition.Services.Results.GetRequisitionLineResult, RequisitionLineModel>(this.getRequisitionLineMapper, this.requisitionService.GetRequisitionLine, requisitionLineId);

    /// <summary>
    /// The line to change comes from the request body, not from the requisitionLineId route
    /// segment.
    /// </summary>
    [HttpPatch]
    [Route("{requisitionLineId}")]
    [ResponseType(typeof (RequisitionModel))]
    public Task<IHttpActionResult> PatchAsync(
      string requisitionId,
      [FromBody] RequisitionLineModel requisitionLineModel)
    {
      // The response is the whole requisition model, not just the changed line.
      return ExecuteAsync<IPatchRequisitionLineMapper, RequisitionLineModel, UpdateRequisitionLineParameter, Jalnotec.Requisition.Services.Results.UpdateRequisitionLineResult, RequisitionModel>(this.patchRequisitionLineMapper, this.requisitionService.UpdateRequisitionLine, requisitionLineModel);
    }

    /// <summary>
    /// Like PATCH, this answers with the whole requisition.
    /// </summary>
    [HttpDelete]
    [Route("{requisitionLineId}")]
    [ResponseType(typeof (RequisitionModel))]
    public Task<IHttpActionResult> DeleteAsync(string requisitionId, string requisitionLineId) => ExecuteAsync<IDeleteRequisitionLineMapper, string, RemoveRequisitionLineParameter, Jalnotec.Requisition.Services.Results.RemoveRequisitionLineResult, RequisitionModel>(this.deleteRequisitionLineMapper, this.requisitionService.RemoveRequisitionLine, requisitionLineId);
  }
}
