/*
 * Contract for pulling theme sources and loading their themes into the database, one source at a
 * time or all of them.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public interface IThemeSourceDataLoader : ITransientLifetime
    {
        void UpdateThemes();

        void UpdateThemeSource(Guid id, bool force = false);

        void ReloadAllThemes();
    }
}
