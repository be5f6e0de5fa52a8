/*
 * Types the mapper for listing accounts: an AccountCollectionParameter from the request becomes a
 * GetAccountCollectionParameter, and the GetAccountCollectionResult becomes an
 * AccountCollectionModel. The interface adds no members to IWebApiMapper.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using System;
    using System.Net.Http;

    public interface IGetAccountCollectionMapper : IWebApiMapper<AccountCollectionParameter, GetAccountCollectionParameter, GetAccountCollectionResult, AccountCollectionModel>
    {
    }
}
