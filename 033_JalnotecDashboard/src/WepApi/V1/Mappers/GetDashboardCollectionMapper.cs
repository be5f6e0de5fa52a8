/*
 * Converts between the API layer and the dashboard service. The request becomes an empty
 * parameter, and each service DTO is copied field for field into an API model.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Dashboard.Services.Parameters;
using Jalnotec.Dashboard.Services.Results;
using Jalnotec.Dashboard.WepApi.V1.ApiModels;
using Jalnotec.Dashboard.WepApi.V1.Mappers.Interfaces;

namespace Jalnotec.Dashboard.WepApi.V1.Mappers
{
	public class GetDashboardCollectionMapper : IGetDashboardCollectionMapper
	{
		protected readonly IUrlHelper UrlHelper;
		public GetDashboardCollectionMapper(IUrlHelper urlHelper)
		{
			UrlHelper = urlHelper;
		}

		public virtual GetDashboardPanelCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request) =>
			new GetDashboardPanelCollectionParameter();

		/// <summary>
		/// Select is deferred, so the DTOs are copied only when the collection is enumerated, and a
		/// null DashboardPanels would make Select throw. Uri links back to the DashboardsV1 route
		/// with no route values.
		/// </summary>
		public virtual DashboardPanelCollectionModel MapResult(GetDashboardPanelCollectionResult serviceResult, HttpRequestMessage request) =>
			new DashboardPanelCollectionModel
			{
				DashboardPanels = serviceResult.DashboardPanels.Select(x =>
					new DashboardPanelModel
					{
						Text = x.Text,
						Url = x.Url,
						Count = x.Count,
						IsPanel = x.IsPanel,
						IsQuickLink = x.IsQuickLink,
						QuickLinkOrder = x.QuickLinkOrder,
						QuickLinkText = x.QuickLinkText,
						Order = x.Order,
						PanelType = x.PanelType,
						OpenInNewTab = x.OpenInNewTab
					}),
				Uri = UrlHelper.Link("DashboardsV1", new { }, request)
			};
	}
}
