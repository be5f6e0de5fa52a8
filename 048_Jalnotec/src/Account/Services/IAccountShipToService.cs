/*
 * Reads and updates the ship-to collection tied to a user. The method names say User, while the
 * parameter and result types say Account.
 */
namespace Jalnotec.Account.Services
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyInterceptable]
    public interface IAccountShipToService: IDependency
    {
        GetAccountShipToCollectionResult GetUserShipToCollection(GetAccountShipToCollectionParameter parameter);

        UpdateAccountShipToCollectionResult UpdateUserShipToCollection(UpdateAccountShipToCollectionParameter parameter);
    }
}
