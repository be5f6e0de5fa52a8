/*
 * Converts between the web API and the dashboard service. On the way in, it ignores the request
 * string and the message and returns an empty parameter. On the way out, it copies each panel DTO
 * into an API model field by field. It also sets the collection's Uri from the named route
 * "DashboardsV1".
 */
namespace Jalnotec.Dashboard.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Dashboard.Services.Parameters;
    using Jalnotec.Dashboard.Services.Results;
    using Jalnotec.Dashboard.WebApi.V1.ApiModels;
    using Jalnotec.Dashboard.WebApi.V1.Mappers.Interfaces;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Dependency;

    public class GetDashboardCollectionMapper : IGetDashboardCollectionMapper
    {
        protected readonly IUrlHelper UrlHelper;

        public GetDashboardCollectionMapper(IUrlHelper urlHelper)
        {
            this.UrlHelper = urlHelper;
        }

        public virtual GetDashboardPanelCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new GetDashboardPanelCollectionParameter();
        }

        public virtual DashboardPanelCollectionModel MapResult(GetDashboardPanelCollectionResult serviceResult, HttpRequestMessage request)
        {
            return new DashboardPanelCollectionModel
            {
                DashboardPanels = serviceResult.DashboardPanels.Select(x => new DashboardPanelModel()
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
                Uri = this.UrlHelper.Link("DashboardsV1", new { }, request)
            };
        }
    }
}
