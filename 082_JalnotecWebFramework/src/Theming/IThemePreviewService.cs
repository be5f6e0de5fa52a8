/*
 * Contract for starting, ending and reading a visitor's theme preview, and for picking the theme
 * id to render with a preview taking precedence.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public interface IThemePreviewService : IDependency
    {
        void Set(Guid themeVersionId, IList<Guid> previewedResources, bool bundleResources);

        void Disable(Guid? previewId = null);

        ThemePreview GetCurrentThemePreview();

        Guid GetCurrentThemeOrPreviewedThemeId(out ThemePreview themePreview);
    }
}
