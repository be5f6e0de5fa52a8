/*
 * Binds the web API mapper to removing a requisition line: a string key becomes a
 * RemoveRequisitionLineParameter, and the requisition that remains is returned as a
 * RequisitionModel.
 */
namespace Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Results;
    using Jalnotec.Requisition.WebApi.V1.ApiModels;
    using System.Net.Http;

    public interface IDeleteRequisitionLineMapper : IWebApiMapper<string, RemoveRequisitionLineParameter, RemoveRequisitionLineResult, RequisitionModel>
    {
    }
}
