/*
 * Fixes IWebApiMapper for sending a VMI bin PDF; besides the catalog API models it also imports
 * the wish lists API models namespace.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.WebApi.V1.ApiModels;

namespace Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces
{
    public interface ISendVmiBinPdfMapper : IWebApiMapper<VmiBinPdfParameter, SendVmiBinPdfParameter, SendVmiBinPdfResult, VmiBinPdfModel>
    {
    }
}
