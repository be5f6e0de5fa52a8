/*
 * Exposes VMI locations over HTTP under api/v1/vmiLocations: reading one location, a collection
 * and a location's notes, plus create, batch create, delete, batch delete and patch. Each action
 * is a single ExecuteAsync call that takes an injected mapper, one service method and the bound
 * request value. The five type arguments name, in order, the mapper, the incoming value, the
 * service parameter, the service result and the response model. The controller keeps no state
 * beyond the injected services and mappers, so its actions have no required call order.
 */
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

namespace Jalnotec.Catalog.WebApi.V1
{
    /// <summary>
    /// Every action needs an authenticated caller. The write actions add a VMI_Admin role check on
    /// top of this, so both checks must pass.
    /// </summary>
    [Authorize]
    [RoutePrefix("api/v1/vmiLocations")]
    public class VmiLocationsV1Controller : BaseApiController
    {
        /// <summary>
        /// Serves the location reads and writes. Only the notes action uses vmiNoteService instead.
        /// </summary>
        private readonly IVmiLocationService vmiLocationService;
        private readonly IVmiNoteService vmiNoteService;
        private readonly IGetVmiLocationCollectionMapper getVmiLocationCollectionMapper;
        private readonly IGetVmiLocationMapper getVmiLocationMapper;
        private readonly IGetVmiLocationNoteCollectionMapper getVmiNoteCollectionMapper;
        private readonly IPostVmiLocationMapper postVmiLocationMapper;
        private readonly IDeleteVmiLocationMapper deleteVmiLocationMapper;
        private readonly IBatchDeleteVmiLocationMapper batchDeleteVmiLocationMapper;
        private readonly IPatchVmiLocationMapper patchVmiLocationMapper;
        private readonly IBatchVmiLocationMapper batchVmiLocationMapper;

        /// <summary>
        /// These names are public so other code can build links to the routes by name. Each name is
        /// attached to exactly one route below.
        /// </summary>
        public const string SingleRouteName = "VmiLocationV1";
        public const string CollectionRouteName = "VmiLocationsV1";
        public const string BatchRouteName = "VmiLocationsBatchV1";
        public const string NotesCollectionRouteName = "VmiLocationNotesV1";

        /// <summary>
        /// Each dependency comes in through injection and is stored unchanged. Nothing here checks
        /// for null.
        /// </summary>
        public VmiLocationsV1Controller(ICookieManager cookieManager, IVmiLocationService vmiLocationService, IVmiNoteService vmiNoteService, IGetVmiLocationMapper getVmiLocationMapper, IGetVmiLocationCollectionMapper getVmiLocationCollectionMapper, IGetVmiLocationNoteCollectionMapper getVmiNoteCollectionMapper, IPostVmiLocationMapper postVmiLocationMapper, IDeleteVmiLocationMapper deleteVmiLocationMapper, IBatchDeleteVmiLocationMapper batchDeleteVmiLocationMapper, IPatchVmiLocationMapper patchVmiLocationMapper, IBatchVmiLocationMapper batchVmiLocationMapper)
          : base(cookieManager)
        {
            this.vmiLocationService = vmiLocationService;
            this.vmiNoteService = vmiNoteService;
            this.getVmiLocationMapper = getVmiLocationMapper;
            this.getVmiLocationCollectionMapper = getVmiLocationCollectionMapper;
            this.getVmiNoteCollectionMapper = getVmiNoteCollectionMapper;
            this.postVmiLocationMapper = postVmiLocationMapper;
            this.deleteVmiLocationMapper = deleteVmiLocationMapper;
            this.batchDeleteVmiLocationMapper = batchDeleteVmiLocationMapper;
            this.patchVmiLocationMapper = patchVmiLocationMapper;
            this.batchVmiLocationMapper = batchVmiLocationMapper;
        }

        /// <summary>
        /// FromUri binds the properties of the parameter object from the query string.
        /// </summary>
        [Route("", Name = CollectionRouteName)]
        [HttpGet]
        [ResponseType(typeof(VmiLocationCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] VmiLocationCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetVmiLocationCollectionMapper, VmiLocationCollectionParameter, GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult, VmiLocationCollectionModel>(this.getVmiLocationCollectionMapper, this.vmiLocationService.GetVmiLocationCollection, parameter);
        }

        /// <summary>
        /// The guid constraint lets only a GUID segment reach this action, so a path ending in
        /// batch goes to the batch routes instead. FromUri fills VmiLocationParameter from the
        /// route and query values.
        /// </summary>
        [Route("{VmiLocationId:guid}", Name = SingleRouteName)]
        [HttpGet]
        [ResponseType(typeof(VmiLocationModel))]
        public Task<IHttpActionResult> GetAsync([FromUri] VmiLocationParameter parameter)
        {
            return this.ExecuteAsync<IGetVmiLocationMapper, VmiLocationParameter, GetVmiLocationParameter, GetVmiLocationResult, VmiLocationModel>(this.getVmiLocationMapper, this.vmiLocationService.GetVmiLocation, parameter);
        }

        /// <summary>
        /// Calls the same vmiNoteService.GetVmiNoteCollection method as the note collection route
        /// in VmiNotesV1Controller. Only the mapper differs; here it is
        /// IGetVmiLocationNoteCollectionMapper.
        /// </summary>
        [Route("{VmiLocationId:guid}/notes", Name = NotesCollectionRouteName)]
        [HttpGet]
        [ResponseType(typeof(VmiNoteCollectionModel))]
        public Task<IHttpActionResult> GetNotesAsync([FromUri] VmiNoteCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetVmiLocationNoteCollectionMapper, VmiNoteCollectionParameter, GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult, VmiNoteCollectionModel>(this.getVmiNoteCollectionMapper, this.vmiNoteService.GetVmiNoteCollection, parameter);
        }

        /// <summary>
        /// The class-level Authorize already requires a signed-in user, and this attribute also
        /// requires membership in VMI_Admin.
        /// </summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("")]
        [HttpPost]
        [ResponseType(typeof(VmiLocationModel))]
        public Task<IHttpActionResult> PostAsync([FromBody] VmiLocationModel model)
        {
            return this.ExecuteAsync<IPostVmiLocationMapper, VmiLocationModel, AddVmiLocationParameter, AddVmiLocationResult, VmiLocationModel>(this.postVmiLocationMapper, this.vmiLocationService.AddVmiLocation, model);
        }

        /// <summary>
        /// The literal segment batch is not a GUID, so it never collides with the
        /// {VmiLocationId:guid} routes. A POST here takes a set of locations in the body and
        /// declares a collection model as its response.
        /// </summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("batch", Name = BatchRouteName)]
        [HttpPost]
        [ResponseType(typeof(VmiLocationCollectionModel))]
        public Task<IHttpActionResult> PostCollectionAsync([FromBody] VmiLocationBatchCollectionParameter model)
        {
            return this.ExecuteAsync<IBatchVmiLocationMapper, VmiLocationBatchCollectionParameter, AddVmiLocationCollectionParameter, AddVmiLocationCollectionResult, VmiLocationCollectionModel>(this.batchVmiLocationMapper, this.vmiLocationService.AddVmiLocationCollection, model);
        }

        /// <summary>
        /// The route key VmiLocationId binds to the parameter vmiLocationId because Web API matches
        /// route keys regardless of case. The raw Guid is what the mapper receives.
        /// </summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("{VmiLocationId:guid}")]
        [HttpDelete]
        [ResponseType(typeof(VmiLocationModel))]
        public Task<IHttpActionResult> DeleteAsync([FromUri] Guid vmiLocationId)
        {
            return this.ExecuteAsync<IDeleteVmiLocationMapper, Guid, RemoveVmiLocationParameter, RemoveVmiLocationResult, VmiLocationModel>(this.deleteVmiLocationMapper, this.vmiLocationService.RemoveVmiLocation, vmiLocationId);
        }

        /// <summary>
        /// The ids come from the query string, for example
        /// batch?ids=&lt;guid&gt;&amp;ids=&lt;guid&gt;. BatchDeleteVmiLocationMapper wraps that
        /// collection unchanged into a BatchRemoveVmiLocationParameter.
        /// </summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("batch")]
        [HttpDelete]
        [ResponseType(typeof(VmiLocationCollectionModel))]
        public Task<IHttpActionResult> DeleteCollectionAsync([FromUri] ICollection<Guid> ids)
        {
            return this.ExecuteAsync<IBatchDeleteVmiLocationMapper, ICollection<Guid>, BatchRemoveVmiLocationParameter, BatchRemoveVmiLocationResult, VmiLocationCollectionModel>(this.batchDeleteVmiLocationMapper, this.vmiLocationService.BatchRemoveVmiLocation, ids);
        }

        /// <summary>
        /// The GUID in the URL selects this route but is not an argument of the action, so only the
        /// body model reaches IPatchVmiLocationMapper.
        /// </summary>
        [Authorize(Roles = "VMI_Admin")]
        [Route("{VmiLocationId:guid}")]
        [HttpPatch]
        [ResponseType(typeof(VmiLocationModel))]
        public Task<IHttpActionResult> PatchAsync([FromBody] VmiLocationModel model)
        {
            return this.ExecuteAsync<IPatchVmiLocationMapper, VmiLocationModel, UpdateVmiLocationParameter, UpdateVmiLocationResult, VmiLocationModel>(this.patchVmiLocationMapper, this.vmiLocationService.UpdateVmiLocation, model);
        }
    }
}
