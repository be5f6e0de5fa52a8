/*
 * Exposes requisitions as REST endpoints for listing and for fetching one by id. Both actions hand
 * their input to the base ExecuteAsync, together with the matching mapper and requisition service
 * method. The mapper converts the API input into a service parameter and converts the service
 * result into the returned model.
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
  /// Every action needs the attribute's authorization; routes below extend "api/v1/requisitions".
  /// </summary>
  [RememberUserAuthorize]
  [Route("api/v1/requisitions")]
  public class RequisitionsV1Controller : BaseApiController
  {
    private readonly IRequisitionService requisitionService;
    private readonly IGetRequisitionCollectionMapper getRequisitionCollectionMapper;
    /// <summary>
    /// Also used by the delete-line mapper to build its result, so the two return the same model
    /// shape.
    /// </summary>
    private readonly IGetRequisitionMapper getRequisitionMapper;

    public RequisitionsV1Controller(
      ICookieManager cookieManager,
      IRequisitionService requisitionService,
      IGetRequisitionCollectionMapper getRequisitionCollectionMapper,
      IGetRequisitionMapper getRequisitionMapper)
      : base(cookieManager)
    {
      this.requisitionService = requisitionService;
      this.getRequisitionCollectionMapper = getRequisitionCollectionMapper;
      this.getRequisitionMapper = getRequisitionMapper;
    }

    /// <summary>
    /// The route name lets the requisition collection be linked to.
    /// </summary>
    [Route("", Name = "RequisitionsV1")]
    [ResponseType(typeof (RequisitionCollectionModel))]
    [HttpGet]
    public Task<IHttpActionResult> GetCollectionAsync([FromUri] RequisitionCollectionParameter parameter) => ExecuteAsync<IGetRequisitionCollectionMapper, RequisitionCollectionParameter, GetRequisitionCollectionParameter, Jalnotec.Requisition.Services.Results.GetRequisitionCollectionResult, RequisitionCollectionModel>(this.getRequisitionCollectionMapper, this.requisitionService.GetRequisitionCollection, parameter);

    [Route("{requisitionId}", Name = "RequisitionV1")]
    [ResponseType(typeof (RequisitionModel))]
    [HttpGet]
    public Task<IHttpActionResult> GetAsync(string requisitionId) => ExecuteAsync<IGetRequisitionMapper, string, GetRequisitionParameter, Jalnotec.Requisition.Services.Results.GetRequisitionResult, RequisitionModel>(this.getRequisitionMapper, this.requisitionService.GetRequisition, requisitionId);
  }
}
