namespace Jalnotec.WebFramework.Theming
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Declares building bundles for a ThemeDto under a theme Guid and getting the
    /// ThemeBundleCollection for the current website.
    /// </summary>
    public interface IThemeBundler : IDependency
    {
        ThemeBundleCollection GetForCurrentWebsite();

        void CreateFor(ThemeDto themeDto, Guid themeId);
    }
}
