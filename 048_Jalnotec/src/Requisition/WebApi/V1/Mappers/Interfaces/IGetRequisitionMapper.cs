/*
 * Binds the web API mapper to one requisition: a string key becomes a GetRequisitionParameter, and
 * the GetRequisitionResult from the service is returned as a RequisitionModel.
 */
namespace Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Results;
    using Jalnotec.Requisition.WebApi.V1.ApiModels;
    using System.Linq;
    using Net = System.Net.Http;

    public interface IGetRequisitionMapper : IWebApiMapper<string, GetRequisitionParameter, GetRequisitionResult, RequisitionModel>
    {
    }
}
