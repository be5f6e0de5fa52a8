/*
 * Contract for finding a single theme by its source name and theme name.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IThemeRepository : IRepository<Theme>, IDependency
    {
        Theme GetBySourceAndName(string themeSourceName, string themeName);
    }
}
