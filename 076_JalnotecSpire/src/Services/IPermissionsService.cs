/*
 * Declares a parameterless lookup that returns a permissions model.
 */
namespace Jalnotec.Spire.Services
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Spire.Models;

    public interface IPermissionsService : IDependency
    {
        PermissionsModel GetPermissions();
    }
}
