/*
 * Session contract offering get, add, update and remove, each with a dedicated parameter and
 * result type. It is marked DependencyInterceptable like the other account services.
 */
namespace Jalnotec.Account.Services
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyInterceptable]
    public interface ISessionService : IDependency
    {
        GetSessionResult GetSession(GetSessionParameter parameter);

        AddSessionResult AddSession(AddSessionParameter parameter);

        UpdateSessionResult UpdateSession(UpdateSessionParameter parameter);

        RemoveSessionResult RemoveSession(RemoveSessionParameter parameter);
    }
}
