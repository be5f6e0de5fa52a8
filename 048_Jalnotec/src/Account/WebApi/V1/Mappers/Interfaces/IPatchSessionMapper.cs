/*
 * Types the session update: a SessionModel comes in and a SessionModel goes out, through
 * UpdateSessionParameter and UpdateSessionResult. The interface body is empty, so everything
 * callers use comes from IWebApiMapper.
 */
namespace Jalnotec.Account.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.WebApi.V1.ApiModels;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;

    public interface IPatchSessionMapper : IWebApiMapper<SessionModel, UpdateSessionParameter, UpdateSessionResult, SessionModel>
    {
    }
}
