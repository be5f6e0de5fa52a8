/*
 * Response body for the dashboard panels endpoint, wrapping the mapped panel entries.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Dashboard.WepApi.V1.ApiModels
{
	public class DashboardPanelCollectionModel : BaseModel
	{
		public IEnumerable<DashboardPanelModel> DashboardPanels { get; set; }
	}
}
