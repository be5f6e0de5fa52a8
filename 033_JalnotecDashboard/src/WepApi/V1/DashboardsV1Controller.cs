/*
 * Exposes an authorized GET endpoint at api/v1/dashboardpanels that returns the current user's
 * dashboard entries. The action passes the mapper and the dashboard service method to
 * ExecuteAsync, with an empty string as the API parameter, which the mapper ignores.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Dashboard.Services;
using Jalnotec.Dashboard.Services.Parameters;
using Jalnotec.Dashboard.Services.Results;
using Jalnotec.Dashboard.WepApi.V1.ApiModels;
using Jalnotec.Dashboard.WepApi.V1.Mappers.Interfaces;

namespace Jalnotec.Dashboard.WepApi.V1
{
	/// <summary>
	/// The route name DashboardsV1 given to the Get action is the name the mapper passes to
	/// UrlHelper.Link when it fills the response Uri.
	/// </summary>
	[RoutePrefix("api/v1/dashboardpanels")]
	[Authorize]
	public class DashboardsV1Controller : BaseApiController
	{
		private readonly IDashboardService dashboardService;
		private readonly IGetDashboardCollectionMapper getDashboardCollectionMapper;

		public DashboardsV1Controller(ICookieManager cookieManager, IDashboardService dashboardService, IGetDashboardCollectionMapper getDashboardCollectionMapper) : base(cookieManager)
		{
			this.dashboardService = dashboardService;
			this.getDashboardCollectionMapper = getDashboardCollectionMapper;
		}

		// GET /api/v1/dashboardpanels
		[Route("", Name = "DashboardsV1")]
		[ResponseType(typeof(DashboardPanelCollectionModel))]
		public async Task<IHttpActionResult> Get() => await ExecuteAsync(getDashboardCollectionMapper, dashboardService.GetDashboardPanelCollection, string.Empty);
	}
}
