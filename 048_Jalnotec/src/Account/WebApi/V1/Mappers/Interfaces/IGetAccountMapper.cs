/*
 * Types the single-account read mapper: a string input, GetAccountParameter and GetAccountResult
 * on the service side, and an AccountModel back. It declares nothing beyond IWebApiMapper.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using System.Linq;
    using System.Net.Http;

    public interface IGetAccountMapper : IWebApiMapper<string, GetAccountParameter, GetAccountResult, AccountModel>
    {
    }
}
