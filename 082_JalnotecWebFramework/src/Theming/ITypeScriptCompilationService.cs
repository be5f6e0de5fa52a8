/*
 * Contract for TypeScript compilation of theme resources. It covers compiling previewed resources
 * into a preview, flagging and looking up theme versions affected by changed resources, and
 * compiling flagged versions synchronously or in a task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Theming
{
    public interface ITypeScriptCompilationService : IDependency
    {
        /// <summary>
        /// ThemePreviewService calls this without a preview id and uses the returned id for the
        /// SCSS pass, its cookies and its cache keys.
        /// </summary>
        Guid CompileThemePreviewResources(ThemeVersion themeVersion, IList<Guid> previewResources, out ApplicationOutput compilerOutput, Guid? previewId = null);

        void MarkThemeVersionsThatNeedToBeCompiled(IEnumerable<Guid> updatedTypeScriptResourceIds);

        IEnumerable<ThemeVersion> GetCurrentThemeVersionsWithFrontEndResources(IEnumerable<Guid> updatedResourceIds);

        Dictionary<Guid, ICollection<ApplicationOutput>> CompileFlaggedThemeVersionResources(Guid? themeId = null);

        Task<Dictionary<Guid, ICollection<ApplicationOutput>>> CompileFlaggedThemeVersionResourcesInTask(Guid? themeId = null);

        ApplicationOutput CompileThemeResources(ThemeVersion themeVersion);
    }
}
