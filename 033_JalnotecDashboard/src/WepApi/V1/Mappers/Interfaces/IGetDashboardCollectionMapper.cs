/*
 * Names one closed form of IWebApiMapper, with a string, the dashboard panel collection parameter
 * and result, and DashboardPanelCollectionModel as its four type arguments.
 */
namespace Jalnotec.Dashboard.WepApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Dashboard.Services.Parameters;
    using Jalnotec.Dashboard.Services.Results;
    using Jalnotec.Dashboard.WepApi.V1.ApiModels;
    using System.Linq;
    using System.Net.Http;

    public interface IGetDashboardCollectionMapper : IWebApiMapper<string, GetDashboardPanelCollectionParameter, GetDashboardPanelCollectionResult, DashboardPanelCollectionModel>
    {
    }
}
