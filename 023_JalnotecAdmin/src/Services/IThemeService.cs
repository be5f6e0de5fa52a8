/*
 * Declares theme operations: saving resources into a ThemeVersion, cloning a version, publishing,
 * compiling, recompiling and asking whether compilation is needed.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Admin.Models;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IThemeService : IDependency
    {
        ThemeVersion SaveResources(Guid themeId, IEnumerable<ThemeVersionResourceViewModel> updatedResources);

        ThemeVersion CloneThemeVersion(Guid themeId, Guid themeVersionId, bool publish);

        /// <summary>
        /// Returns the Theme and also hands back compilation details through the out parameter.
        /// </summary>
        Theme PublishTheme(Guid themeId, Guid themeVersionId, string comment, out CompilationInfo compilationInfo);

        CompilationInfo CompileTheme(Guid themeId);

        CompilationInfo RecompileTheme(Guid themeId);

        bool ThemeRequiresCompilation(Guid themeId);
    }
}
