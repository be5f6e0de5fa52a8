/*
 * Types session creation: a SessionModel comes in, AddSessionParameter and AddSessionResult go
 * through the service, and a SessionModel is returned. It declares no members beyond
 * IWebApiMapper.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;

    public interface IPostSessionMapper : IWebApiMapper<SessionModel, AddSessionParameter, AddSessionResult, SessionModel>
    {
    }
}
