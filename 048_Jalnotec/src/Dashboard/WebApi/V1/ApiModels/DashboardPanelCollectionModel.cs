/*
 * The API response body holding the mapped dashboard panels and, through the base model, a link.
 */
namespace Jalnotec.Dashboard.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class DashboardPanelCollectionModel : BaseModel
    {
        public IEnumerable<DashboardPanelModel> DashboardPanels { get; set; }
    }
}
