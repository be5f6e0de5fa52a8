/*
 * Types the mapper for an account's ship-to list: AccountShipToCollectionParameter in,
 * GetAccountShipToCollectionParameter and its result through the service, and
 * AccountShipToCollectionModel out, with no members of its own.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;

    public interface IGetAccountShipToCollectionMapper : IWebApiMapper<AccountShipToCollectionParameter, GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult, AccountShipToCollectionModel>
    {
    }
}
