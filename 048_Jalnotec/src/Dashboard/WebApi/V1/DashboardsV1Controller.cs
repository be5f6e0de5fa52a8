using System.Web.Http;
using System.Threading.Tasks;
using System.Web.Http.Description;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Dashboard.Services;
using Jalnotec.Dashboard.WebApi.V1.ApiModels;
using Jalnotec.Dashboard.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Dashboard.WebApi.V1
{
    /// <summary>
    /// Every request needs an authenticated user; otherwise it gets a 401.
    /// </summary>
    [Authorize]
    [Route("api/v1/dashboardpanels")]
    public class DashboardsV1Controller : BaseApiController
    {
        private readonly IDashboardService dashboardService;
        private readonly IGetDashboardCollectionMapper getDashboardCollectionMapper;

        public DashboardsV1Controller(ICookieManager cookieManager, IDashboardService dashboardService, IGetDashboardCollectionMapper getDashboardCollectionMapper)
            : base(cookieManager)
        {
            this.dashboardService = dashboardService;
            this.getDashboardCollectionMapper = getDashboardCollectionMapper;
        }

        /// <summary>
        /// Gets a collection of DashboardPanels.
        /// </summary>
        /// <remarks>
        /// GET ~/api/v1/dashboardpanels
        /// </remarks>
        /// <response code="200">The operation completed successfully and returns a <see cref="DashboardPanelCollectionModel"/> model.</response>
        /// <response code="401">The user is not Authorized to perform this operation.</response>
        [Route("", Name = "DashboardsV1")]
        [ResponseType(typeof(DashboardPanelCollectionModel))]
        public Task<IHttpActionResult> GetAsync()
        {
            // The mapper turns the response into the API model; the empty string is the API
            // parameter, which the mapper ignores.
            return this.ExecuteAsync(this.getDashboardCollectionMapper, this.dashboardService.GetDashboardPanelCollection, string.Empty);
        }
    }
}
