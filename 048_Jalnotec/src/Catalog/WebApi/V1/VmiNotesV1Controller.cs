/*
 * Serves VMI notes under a bin path nested inside a location: listing notes, fetching one, adding,
 * removing and patching. Each action passes its bound input, an injected mapper and one
 * IVmiNoteService method to ExecuteAsync. The type arguments name, in order, the mapper, the
 * input, the service parameter, the service result and the response model.
 */
using System;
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
    /// The vmiLocationId and vmiBinId segments in the prefix have no guid constraint, so any value
    /// matches them. No action declares them as arguments. Post, Delete and Patch take only the
    /// body model or the note id, so these path values are not passed to those actions.
    /// </summary>
    [Authorize]
    [RoutePrefix("api/v1/vmiLocations/{vmiLocationId}/bins/{vmiBinId}/notes")]
    public class VmiNotesV1Controller : BaseApiController
    {
        private readonly IVmiNoteService vmiNoteService;
        private readonly IGetVmiNoteCollectionMapper getVmiNoteCollectionMapper;
        private readonly IGetVmiNoteMapper getVmiNoteMapper;
        private readonly IPostVmiNoteMapper postVmiNoteMapper;
        private readonly IDeleteVmiNoteMapper deleteVmiNoteMapper;
        private readonly IPatchVmiNoteMapper patchVmiNoteMapper;

        /// <summary>
        /// Public so other code can build note links by route name.
        /// </summary>
        public const string SingleRouteName = "VmiNoteV1";
        public const string CollectionRouteName = "VmiNotesV1";

        /// <summary>
        /// Stores each injected dependency unchanged, with no null checks.
        /// </summary>
        public VmiNotesV1Controller(ICookieManager cookieManager, IVmiNoteService vmiNoteService, IGetVmiNoteCollectionMapper getVmiNoteCollectionMapper, IGetVmiNoteMapper getVmiNoteMapper, IPostVmiNoteMapper postVmiNoteMapper, IDeleteVmiNoteMapper deleteVmiNoteMapper, IPatchVmiNoteMapper patchVmiNoteMapper)
          : base(cookieManager)
        {
            this.vmiNoteService = vmiNoteService;
            this.getVmiNoteCollectionMapper = getVmiNoteCollectionMapper;
            this.getVmiNoteMapper = getVmiNoteMapper;
            this.postVmiNoteMapper = postVmiNoteMapper;
            this.deleteVmiNoteMapper = deleteVmiNoteMapper;
            this.patchVmiNoteMapper = patchVmiNoteMapper;
        }

        /// <summary>
        /// Binds the collection parameter object from the query string and the route values.
        /// </summary>
        [Route("", Name = CollectionRouteName)]
        [HttpGet]
        [ResponseType(typeof(VmiNoteCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] VmiNoteCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetVmiNoteCollectionMapper, VmiNoteCollectionParameter, GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult, VmiNoteCollectionModel>(this.getVmiNoteCollectionMapper, this.vmiNoteService.GetVmiNoteCollection, parameter);
        }

        /// <summary>
        /// The guid constraint means a note segment that is not a GUID matches no route in this
        /// controller.
        /// </summary>
        [Route("{vmiNoteId:guid}", Name = SingleRouteName)]
        [HttpGet]
        [ResponseType(typeof(VmiNoteModel))]
        public Task<IHttpActionResult> GetAsync([FromUri] VmiNoteParameter parameter)
        {
            return this.ExecuteAsync<IGetVmiNoteMapper, VmiNoteParameter, GetVmiNoteParameter, GetVmiNoteResult, VmiNoteModel>(this.getVmiNoteMapper, this.vmiNoteService.GetVmiNote, parameter);
        }

        /// <summary>
        /// Either role is enough, because Web API reads the comma-separated Roles list as "any of".
        /// This check comes on top of the class-level sign-in requirement.
        /// </summary>
        [Authorize(Roles = "VMI_User,VMI_Admin")]
        [Route("")]
        [HttpPost]
        [ResponseType(typeof(VmiNoteModel))]
        public Task<IHttpActionResult> PostAsync([FromBody] VmiNoteModel model)
        {
            return this.ExecuteAsync<IPostVmiNoteMapper, VmiNoteModel, AddVmiNoteParameter, AddVmiNoteResult, VmiNoteModel>(this.postVmiNoteMapper, this.vmiNoteService.AddVmiNote, model);
        }

        /// <summary>
        /// Only the note id reaches IDeleteVmiNoteMapper. The location and bin segments of the path
        /// are not passed to it.
        /// </summary>
        [Authorize(Roles = "VMI_User,VMI_Admin")]
        [Route("{vmiNoteId:guid}")]
        [HttpDelete]
        [ResponseType(typeof(VmiNoteModel))]
        public Task<IHttpActionResult> DeleteAsync([FromUri] Guid vmiNoteId)
        {
            return this.ExecuteAsync<IDeleteVmiNoteMapper, Guid, RemoveVmiNoteParameter, RemoveVmiNoteResult, VmiNoteModel>(this.deleteVmiNoteMapper, this.vmiNoteService.RemoveVmiNote, vmiNoteId);
        }

        /// <summary>
        /// The note id in the URL only selects the route. The mapper receives the body model alone.
        /// </summary>
        [Authorize(Roles = "VMI_User,VMI_Admin")]
        [Route("{vmiNoteId:guid}")]
        [HttpPatch]
        [ResponseType(typeof(VmiNoteModel))]
        public Task<IHttpActionResult> PatchAsync([FromBody] VmiNoteModel model)
        {
            return this.ExecuteAsync<IPatchVmiNoteMapper, VmiNoteModel, UpdateVmiNoteParameter, UpdateVmiNoteResult, VmiNoteModel>(this.patchVmiNoteMapper, this.vmiNoteService.UpdateVmiNote, model);
        }
    }
}
