/*
 * Binds the web API mapper to one requisition's lines: a RequisitionLineCollectionParameter
 * becomes a GetRequisitionLineCollectionParameter, and the result is returned as a
 * RequisitionLineCollectionModel.
 */
namespace Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Results;
    using Jalnotec.Requisition.WebApi.V1.ApiModels;
    using Net = System.Net.Http;

    public interface IGetRequisitionLineCollectionMapper : IWebApiMapper<RequisitionLineCollectionParameter, GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult, RequisitionLineCollectionModel>
    {
    }
}
