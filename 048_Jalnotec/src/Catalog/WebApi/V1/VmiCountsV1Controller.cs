/*
 * Exposes HTTP endpoints for counts recorded against a VMI bin, nested under both a location and a
 * bin in the route. Each action hands its bound input, one mapper and one IVmiCountService method
 * to the inherited ExecuteAsync. That call is typed by the mapper, the input, the service
 * parameter, the service result and the response model. Reads need only an authenticated caller,
 * while every add, update and delete action accepts a caller in either the VMI_User or the
 * VMI_Admin role.
 */
namespace Jalnotec.Catalog.WebApi.V1
{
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

    /// <summary>
    /// The prefix carries both vmiLocationId and vmiBinId, and no action here overrides it, so
    /// every route includes both segments. vmiBinId has no guid constraint, so any segment text
    /// matches it.
    /// </summary>
    [Authorize]
    [RoutePrefix("api/v1/vmiLocations/{vmiLocationId}/bins/{vmiBinId}/binCounts")]
    public class VmiCountsV1Controller : BaseApiController
    {
        /// <summary>
        /// These names are unique route names for the single and collection GET routes, and they
        /// must not repeat any other controller's route names.
        /// </summary>
        public const string SingleRouteName = "VmiCountV1";
        public const string CollectionRouteName = "VmiCountsV1";

        /// <summary>
        /// One service backs every count action, and each mapper field below serves exactly one
        /// action.
        /// </summary>
        private readonly IVmiCountService vmiCountService;
        private readonly IGetVmiCountCollectionMapper getVmiCountCollectionMapper;
        private readonly IGetVmiCountMapper getVmiCountMapper;
        private readonly IPostVmiCountMapper postVmiCountMapper;
        private readonly IPostVmiCountCollectionMapper postVmiCountCollectionMapper;
        private readonly IDeleteVmiCountMapper deleteVmiCountMapper;
        private readonly IPatchVmiCountMapper patchVmiCountMapper;

        /// <summary>
        /// cookieManager is only forwarded to BaseApiController, and everything else is stored for
        /// the actions.
        /// </summary>
        public VmiCountsV1Controller(
            ICookieManager cookieManager,
            IVmiCountService vmiCountService,
            IGetVmiCountCollectionMapper getVmiCountCollectionMapper,
            IGetVmiCountMapper getVmiCountMapper,
            IPostVmiCountMapper postVmiCountMapper,
            IPostVmiCountCollectionMapper postVmiCountCollectionMapper,
            IDeleteVmiCountMapper deleteVmiCountMapper,
            IPatchVmiCountMapper patchVmiCountMapper)
            : base(cookieManager)
        {
            this.vmiCountService = vmiCountService;
            this.getVmiCountCollectionMapper = getVmiCountCollectionMapper;
            this.getVmiCountMapper = getVmiCountMapper;
            this.postVmiCountMapper = postVmiCountMapper;
            this.postVmiCountCollectionMapper = postVmiCountCollectionMapper;
            this.deleteVmiCountMapper = deleteVmiCountMapper;
            this.patchVmiCountMapper = patchVmiCountMapper;
        }

        /// <summary>Gets a collection of Vmi Counts.</summary>
        [Route("", Name = CollectionRouteName)]
        [ResponseType(typeof(VmiCountCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] VmiCountCollectionParameter parameter)
        {
            // [FromUri] fills the parameter object from the query string and route values,
            // including the two prefix segments when its property names match them.
            return this.ExecuteAsync<IGetVmiCountCollectionMapper, VmiCountCollectionParameter, GetVmiCountCollectionParameter, GetVmiCountCollectionResult, VmiCountCollectionModel>(
                this.getVmiCountCollectionMapper,
                this.vmiCountService.GetVmiCountCollection,
                parameter);
        }

        /// <summary>Gets a specific Vmi Count.</summary>
        [Route("{vmiCountId:guid}", Name = SingleRouteName)]
        [ResponseType(typeof(VmiCountModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync([FromUri] VmiCountParameter parameter)
        {
            // The :guid constraint means only a GUID-shaped last segment reaches this action, so
            // "batch" can never be read as a count id.
            return this.ExecuteAsync<IGetVmiCountMapper, VmiCountParameter, GetVmiCountParameter, GetVmiCountResult, VmiCountModel>(
                this.getVmiCountMapper,
                this.vmiCountService.GetVmiCount,
                parameter);
        }

        /// <summary>Adds a new vmi count.</summary>
        [Authorize(Roles = "VMI_User,VMI_Admin")]
        [Route("")]
        [ResponseType(typeof(VmiCountModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostAsync([FromBody] VmiCountModel model)
        {
            // Roles lists two names separated by a comma, so membership in either one passes, in
            // addition to the class-level authentication check.
            return this.ExecuteAsync<IPostVmiCountMapper, VmiCountModel, AddVmiCountParameter, AddVmiCountResult, VmiCountModel>(
                this.postVmiCountMapper,
                this.vmiCountService.AddVmiCount,
                model);
        }

        /// <summary>Removes the specified vmi count.</summary>
        [Authorize(Roles = "VMI_User,VMI_Admin")]
        [Route("{vmiCountId:guid}")]
        [ResponseType(typeof(VmiCountModel))]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteAsync([FromUri] Guid vmiCountId)
        {
            // The count id is taken from the GUID-constrained segment, and the delete mapper
            // builds the returned VmiCountModel from RemoveVmiCountResult.
            return this.ExecuteAsync<IDeleteVmiCountMapper, Guid, RemoveVmiCountParameter, RemoveVmiCountResult, VmiCountModel>(
                this.deleteVmiCountMapper,
                this.vmiCountService.RemoveVmiCount,
                vmiCountId);
        }

        /// <summary>Updates a vmi count object.</summary>
        [Authorize(Roles = "VMI_User,VMI_Admin")]
        [Route("{vmiCountId:guid}")]
        [ResponseType(typeof(VmiCountModel))]
        [HttpPatch]
        public Task<IHttpActionResult> PatchAsync([FromBody] VmiCountModel model)
        {
            // Only the body model reaches the patch mapper, and the vmiCountId segment serves to
            // match the URL but is not bound as an argument.
            return this.ExecuteAsync<IPatchVmiCountMapper, VmiCountModel, UpdateVmiCountParameter, UpdateVmiCountResult, VmiCountModel>(
                this.patchVmiCountMapper,
                this.vmiCountService.UpdateVmiCount,
                model);
        }

        /// <summary>
        /// Same roles as the single add, on the literal "batch" segment.
        /// </summary>
        [Authorize(Roles = "VMI_User,VMI_Admin")]
        [Route("batch")]
        [ResponseType(typeof(VmiCountModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostBatchAsync([FromBody] VmiCountModel[] model)
        {
            // The whole array becomes one AddVmiCountCollectionParameter, so the service adds
            // every count in one call, and the reply is built as a VmiCountCollectionModel.
            return this.ExecuteAsync<IPostVmiCountCollectionMapper, VmiCountModel[], AddVmiCountCollectionParameter, AddVmiCountCollectionResult, VmiCountCollectionModel>(
                this.postVmiCountCollectionMapper,
                this.vmiCountService.AddVmiCountCollection,
                model);
        }
    }
}
