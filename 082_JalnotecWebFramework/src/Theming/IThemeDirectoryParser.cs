/*
 * Obsolete contract for listing theme names and resolving a theme's parent theme name, registered
 * as an IDependency.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    [Obsolete("This interface is no longer used. It will be removed in the next major version.")]
    public interface IThemeDirectoryParser : IDependency
    {
        IEnumerable<string> GetThemes();

        string GetParentTheme(string themeName);
    }
}
