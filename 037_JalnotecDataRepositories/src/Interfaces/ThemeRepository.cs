using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public class ThemeRepository : Repository<Theme>, IThemeRepository
    {
        /// <summary>
        /// "System" and "User", in any case, mean themes with no ThemeSource, told apart by
        /// IsSystemTheme; any other value is matched against ThemeSource.Name. Names are matched ignoring
        /// case, as SQL Server's collation does (the content provider asks in lower case).
        /// </summary>
        public Theme GetBySourceAndName(string themeSourceName, string themeName)
        {
            var themes = this.GetTable()
                .Where(o =>
                    o.Name.ToLower() == themeName.ToLower());

            if (themeSourceName.EqualsIgnoreCase("System"))
            {
                themes = themes.Where(o => o.ThemeSource == null && o.IsSystemTheme);
            }
            else if (themeSourceName.EqualsIgnoreCase("User"))
            {
                themes = themes.Where(o => o.ThemeSource == null && !o.IsSystemTheme);
            }
            else
            {
                themes = themes.Where(o => o.ThemeSource.Name.ToLower() == themeSourceName.ToLower());
            }
            // Throws if more than one theme matches the source and name.
            return themes.SingleOrDefault();
        }
    }
}
