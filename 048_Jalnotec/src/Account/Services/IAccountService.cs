/*
 * Account service contract for fetching one account or many, adding and updating accounts, and
 * updating or importing VMI users. It also inherits the settings call from ISettingsService, with
 * GetAccountSettingsResult as its result. Each call pairs a dedicated parameter type with a
 * dedicated result type.
 */
namespace Jalnotec.Account.Services
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;

    [DependencyInterceptable]
    public interface IAccountService : IDependency, ISettingsService<GetAccountSettingsResult>
    {
        GetAccountCollectionResult GetAccountCollection(GetAccountCollectionParameter parameter);

        GetAccountResult GetAccount(GetAccountParameter parameter);

        AddAccountResult AddAccount(AddAccountParameter parameter);

        UpdateAccountResult UpdateAccount(UpdateAccountParameter parameter);

        UpdateVmiUserResult UpdateVmiUser(UpdateVmiUserParameter parameter);

        ImportVmiUsersResult ImportVmiUsers(ImportVmiUsersParameter parameter);
    }
}
