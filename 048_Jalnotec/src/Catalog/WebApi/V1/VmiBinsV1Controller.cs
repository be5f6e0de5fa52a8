/*
 * Exposes HTTP endpoints for VMI bins under a location, plus a location-independent count and a
 * PDF send action. Each action binds its input from the route, query string or body. It then
 * passes that input, one mapper and one service method to the inherited ExecuteAsync. The generic
 * arguments name, in order, the mapper interface, the bound input type, the service parameter
 * type, the service result type and the response model type. Mappers and services arrive by
 * constructor injection and are kept in read-only fields, so the controller holds no other state
 * between calls. Reads and the PDF send need only an authenticated caller, while every create,
 * update and delete action also requires the VMI_Admin role.
 */
namespace Jalnotec.Catalog.WebApi.V1
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;

    /// <summary>
    /// The class-level Authorize turns away unauthenticated requests to every action, and actions
    /// that add a Roles list must pass both checks. The prefix puts vmiLocationId into the route
    /// values of every action that doesn't override the prefix with "~".
    /// </summary>
    [Authorize]
    [RoutePrefix("api/v1/vmiLocations/{vmiLocationId}/bins")]
    public class VmiBinsV1Controller : BaseApiController
    {
        /// <summary>
        /// These route names label the single-item and collection GET routes and are public so they
        /// can be referred to outside the controller. Web API requires route names to be unique
        /// across the application, so new values must not clash with another controller's names.
        /// </summary>
        public const string SingleRouteName = "VmiBinV1";
        public const string CollectionRouteName = "VmiBinsV1";

        /// <summary>
        /// This service backs every bin action except the PDF send, which goes through
        /// vmiBinPdfService instead.
        /// </summary>
        private readonly IVmiBinService vmiBinService;
        private readonly IGetVmiBinCollectionMapper getVmiBinCollectionMapper;
        private readonly IGetVmiBinMapper getVmiBinMapper;
        private readonly IGetVmiBinCountMapper getVmiBinCountMapper;
        private readonly IPostVmiBinMapper postVmiBinMapper;
        private readonly IDeleteVmiBinMapper deleteVmiBinMapper;
        private readonly IBatchDeleteVmiBinMapper batchDeleteVmiBinMapper;
        private readonly IPatchVmiBinMapper patchVmiBinMapper;
        private readonly IPostVmiBinCollectionMapper postVmiBinCollectionMapper;
        private readonly ISendVmiBinPdfMapper sendVmiBinPdfMapper;
        private readonly IVmiBinPdfService vmiBinPdfService;

        /// <summary>
        /// Every dependency is injected, and cookieManager is only forwarded to BaseApiController.
        /// </summary>
        public VmiBinsV1Controller(
            ICookieManager cookieManager,
            IVmiBinService vmiBinService,
            IGetVmiBinCollectionMapper getVmiBinCollectionMapper,
            IGetVmiBinMapper getVmiBinMapper,
            IGetVmiBinCountMapper getVmiBinCountMapper,
            IPostVmiBinMapper postVmiBinMapper,
            IDeleteVmiBinMapper deleteVmiBinMapper,
            IBatchDeleteVmiBinMapper batchDeleteVmiBinMapper,
            IPatchVmiBinMapper patchVmiBinMapper,
            IPostVmiBinCollectionMapper postVmiBinCollectionMapper,
            ISendVmiBinPdfMapper sendVmiBinPdfMapper,
            IVmiBinPdfService vmiBinPdfService)
            : base(cookieManager)
        {
            this.vmiBinService = vmiBinService;
            this.getVmiBinCollectionMapper = getVmiBinCollectionMapper;
            this.getVmiBinMapper = getVmiBinMapper;
            this.getVmiBinCountMapper = getVmiBinCountMapper;
            this.postVmiBinMapper = postVmiBinMapper;
            this.deleteVmiBinMapper = deleteVmiBinMapper;
            this.batchDeleteVmiBinMapper = batchDeleteVmiBinMapper;
            this.patchVmiBinMapper = patchVmiBinMapper;
            this.postVmiBinCollectionMapper = postVmiBinCollectionMapper;
            this.sendVmiBinPdfMapper = sendVmiBinPdfMapper;
            this.vmiBinPdfService = vmiBinPdfService;
        }

        /// <summary>Gets a collection of Vmi Bins.</summary>
        [Route("", Name = CollectionRouteName)]
        [ResponseType(typeof(VmiBinCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync(string vmiLocationId, [FromUri] VmiBinCollectionParameter parameter)
        {
            // [FromUri] makes Web API fill the complex VmiBinCollectionParameter from route values
            // and the query string, and that object is the input handed to the collection mapper.
            return this.ExecuteAsync<IGetVmiBinCollectionMapper, VmiBinCollectionParameter, GetVmiBinCollectionParameter, GetVmiBinCollectionResult, VmiBinCollectionModel>(
                this.getVmiBinCollectionMapper,
                this.vmiBinService.GetVmiBinCollection,
                parameter);
        }

        /// <summary>Gets a specific Vmi Bin.</summary>
        [Route("{vmiBinId:guid}", Name = SingleRouteName)]
        [ResponseType(typeof(VmiBinModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync([FromUri] VmiBinParameter parameter)
        {
            // The :guid constraint lets only a GUID-shaped segment reach this action, so the
            // literal segments "batch" and "send-pdf" never match it.
            return this.ExecuteAsync<IGetVmiBinMapper, VmiBinParameter, GetVmiBinParameter, GetVmiBinResult, VmiBinModel>(
                this.getVmiBinMapper,
                this.vmiBinService.GetVmiBin,
                parameter);
        }

        /// <summary>Gets a count of vmi bins.</summary>
        [Route("~/api/v1/vmiBins/count", Name = "VmiBinCountV1")]
        [ResponseType(typeof(VmiBinCountModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCountAsync([FromUri] VmiBinCountParameter parameter)
        {
            // The leading "~" overrides the controller's route prefix, so this count is served at
            // api/v1/vmiBins/count, with no location segment and no vmiLocationId route value.
            return this.ExecuteAsync<IGetVmiBinCountMapper, VmiBinCountParameter, GetVmiBinCountParameter, GetVmiBinCountResult, VmiBinCountModel>(
                this.getVmiBinCountMapper,
                this.vmiBinService.GetVmiBinCount,
                parameter);
        }

        /// <summary>Adds a new vmi bin to the vmi bins collection.</summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("")]
        [ResponseType(typeof(VmiBinModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostAsync([FromBody] VmiBinModel model)
        {
            // The whole VmiBinModel is read from the request body, and the post mapper turns it
            // into an AddVmiBinParameter for AddVmiBin.
            return this.ExecuteAsync<IPostVmiBinMapper, VmiBinModel, AddVmiBinParameter, AddVmiBinResult, VmiBinModel>(
                this.postVmiBinMapper,
                this.vmiBinService.AddVmiBin,
                model);
        }

        /// <summary>Removes the specified vmi bin.</summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("{vmiBinId:guid}")]
        [ResponseType(typeof(VmiBinModel))]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteAsync([FromUri] Guid vmiBinId)
        {
            // The bin id comes from the GUID-constrained route segment, and the response body is a
            // VmiBinModel built from RemoveVmiBinResult.
            return this.ExecuteAsync<IDeleteVmiBinMapper, Guid, RemoveVmiBinParameter, RemoveVmiBinResult, VmiBinModel>(
                this.deleteVmiBinMapper,
                this.vmiBinService.RemoveVmiBin,
                vmiBinId);
        }

        /// <summary>Removes the specified vmi bins.</summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("batch")]
        [ResponseType(typeof(VmiBinCollectionModel))]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteCollectionAsync([FromUri] ICollection<Guid> ids)
        {
            // The ids come from the query string, so ?ids=<guid>&ids=<guid> yields a two-element
            // collection. Because "batch" is not a GUID, this route and the single delete never
            // match the same URL.
            return this.ExecuteAsync<IBatchDeleteVmiBinMapper, ICollection<Guid>, BatchRemoveVmiBinParameter, BatchRemoveVmiBinResult, VmiBinCollectionModel>(
                this.batchDeleteVmiBinMapper,
                this.vmiBinService.BatchRemoveVmiBin,
                ids);
        }

        /// <summary>Updates a vmi bin object.</summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("{vmiBinId:guid}")]
        [ResponseType(typeof(VmiBinModel))]
        [HttpPatch]
        public Task<IHttpActionResult> PatchAsync([FromBody] VmiBinModel model)
        {
            // Only the body model reaches the patch mapper, and the vmiBinId segment serves to
            // match the URL but isn't a method argument.
            return this.ExecuteAsync<IPatchVmiBinMapper, VmiBinModel, UpdateVmiBinParameter, UpdateVmiBinResult, VmiBinModel>(
                this.patchVmiBinMapper,
                this.vmiBinService.UpdateVmiBin,
                model);
        }

        /// <summary>
        /// Like the other write actions, this one requires VMI_Admin on top of authentication.
        /// </summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("batch")]
        [ResponseType(typeof(VmiBinCollectionModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostCollectionAsync(Guid vmiLocationId, [FromBody] VmiBinModel[] model)
        {
            // The whole posted array becomes one AddVmiBinCollectionParameter, so
            // AddVmiBinCollection gets every bin in a single call and the reply is one
            // VmiBinCollectionModel.
            return this.ExecuteAsync<IPostVmiBinCollectionMapper, VmiBinModel[], AddVmiBinCollectionParameter, AddVmiBinCollectionResult, VmiBinCollectionModel>(
                this.postVmiBinCollectionMapper,
                this.vmiBinService.AddVmiBinCollection,
                model);
        }

        /// <summary>Send VMI Bins to User.</summary>
        [Route("send-pdf")]
        [ResponseType(typeof(VmiBinCollectionModel))]
        [HttpPost]
        public Task<IHttpActionResult> SendPdfAsync(Guid vmiLocationId, [FromBody] VmiBinPdfParameter parameter)
        {
            // This action uses the separate PDF service and carries no role restriction, so any
            // authenticated caller can reach it. The body VmiBinPdfParameter is mapped to
            // SendVmiBinPdfParameter.
            return this.ExecuteAsync<ISendVmiBinPdfMapper, VmiBinPdfParameter, SendVmiBinPdfParameter, SendVmiBinPdfResult, VmiBinPdfModel>(
                this.sendVmiBinPdfMapper,
                this.vmiBinPdfService.SendVmiBinPdf,
                parameter);
        }
    }
}
