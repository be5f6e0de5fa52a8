/*
 * Reads license JSON by name from the given JsonEntityLocation.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Services
{
    public interface ILicensesRepository : IDependency
    {
        string GetJson(string name, JsonEntityLocation jsonEntityLocation);
    }
}
