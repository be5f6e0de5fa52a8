/*
 * Types the account settings read: a string input, GetSettingsParameter sent to the service,
 * GetAccountSettingsResult coming back, and an AccountSettingsModel returned to the caller.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;

    public interface IGetAccountSettingsMapper : IWebApiMapper<string, GetSettingsParameter, GetAccountSettingsResult, AccountSettingsModel>
    {
    }
}
