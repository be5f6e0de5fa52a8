/*
 * Declares access to the current ThemeInfo, to its hierarchy, and to the full hierarchy grouped by
 * ThemeInfoKey, with a flag to reset a cache.
 */
namespace Jalnotec.WebFramework.Theming
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IThemeProvider : IDependency
    {
        ThemeInfo GetCurrentTheme();

        ICollection<ThemeInfo> GetCurrentThemeHierarchy();

        Dictionary<ThemeInfoKey, ICollection<ThemeInfo>> GetFullThemeHierarchy(bool resetCache = false);
    }
}
