/*
 * Declares the dealer search mapper: the API's collection parameter maps to the service's
 * collection parameter, and the service's collection result maps to the DealerCollectionModel.
 */
namespace Jalnotec.Dealers.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Dealers.Services.Parameters;
    using Jalnotec.Dealers.Services.Results;
    using Jalnotec.Dealers.WebApi.V1.ApiModels;
    using System.Linq;
    using System.Net.Http;

    public interface IGetDealerCollectionMapper : IWebApiMapper<DealerCollectionParameter, GetDealerCollectionParameter, GetDealerCollectionResult, DealerCollectionModel>
    {
    }
}
