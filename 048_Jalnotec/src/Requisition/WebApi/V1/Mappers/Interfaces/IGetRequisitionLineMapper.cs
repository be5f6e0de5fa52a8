/*
 * Binds the web API mapper to one requisition line: a string key becomes a
 * GetRequisitionLineParameter, and the service's result is returned as a RequisitionLineModel.
 */
namespace Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Results;
    using Jalnotec.Requisition.WebApi.V1.ApiModels;
    using Net = System.Net.Http;

    public interface IGetRequisitionLineMapper : IWebApiMapper<string, GetRequisitionLineParameter, GetRequisitionLineResult, RequisitionLineModel>
    {
    }
}
