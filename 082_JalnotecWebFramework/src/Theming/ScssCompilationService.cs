/*
 * Compiles a theme's SCSS resources into CSS by filling in the SCSS-specific settings and steps of
 * a shared base compilation service. The overrides pick which theme versions and resources to
 * compile, update the compilation flags, and run the compiler. CompileResources first checks that
 * sass is on the PATH. It then writes every resource under baseFilesDirectory and runs a batch
 * script from the application's bin folder. The script's exit code and output are returned in an
 * ApplicationOutput.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Helpers;
using System.Web.WebPages;
using System.IO;

namespace Jalnotec.WebFramework.Theming
{
    public class ScssCompilationService : BaseCompilationService, IScssCompilationService, IDependency
    {
        protected override string GeneratedFileExtension { get; } = ".css";

        protected override FrontEndResourceLanguage ResourceLanguage { get; } = FrontEndResourceLanguage.SCSS;

        protected override string CompilableFilesDirectoryName { get; } = "ScssFiles";

        protected override string CompiledFilesDirectoryName { get; } = "ScssFiles";

        public ScssCompilationService(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory)
        {
        }

        protected override void SetRequiresCompilation(ThemeVersion themeVersion, bool requiresCompilation)
        {
            themeVersion.RequiresStyleCompilation = requiresCompilation;
            // The theme stays flagged while either style or script compilation is pending; for
            // example, clearing the style flag while RequiresScriptCompilation is true leaves
            // Theme.RequiresCompilation true.
            themeVersion.Theme.RequiresCompilation = requiresCompilation || themeVersion.RequiresScriptCompilation;
        }

        protected override IList<ThemeVersion> GetThemeVersionsToCompile(Guid? themeId = null)
        {
            IQueryable<ThemeVersion> versions = this.UnitOfWorkFactory
                .GetUnitOfWork()
                .GetRepository<ThemeVersion>()
                .GetTable()
                .Where(o => o.RequiresStyleCompilation);

            // A null themeId returns flagged versions across all themes.
            if (themeId.HasValue)
            {
                versions = versions.Where(x => x.ThemeId == themeId.Value);
            }

            return versions.ToList();
        }

        protected override IQueryable<ThemeVersionResource> GetThemeVersionResourcesToCompile(Guid themeVersionId)
        {
            // Resources are read without change tracking and limited to those linked to a
            // front-end resource whose Language string equals the SCSS enum name.
            return this.UnitOfWorkFactory
                .GetUnitOfWork()
                .GetRepository<ThemeVersionResource>()
                .GetTableAsNoTracking()
                .Where(o => o.ThemeVersionId == themeVersionId && o.FrontEndResourceId.HasValue)
                .Where(o => o.FrontEndResource.Language == FrontEndResourceLanguage.SCSS.ToString());
        }

        protected override ApplicationOutput CompileResources(string baseDirectory, string baseFilesDirectory, string compiledFilesDirectory, IList<ResourceData> resources)
        {
            // Returning here means no files are written and the script is not run.
            if (!SystemHelper.ExistsOnPath("sass"))
            {
                return new ApplicationOutput()
                {
                    ExitCode = 10,
                    StandardError = "Sass Compiler not detected on server, can not compile SASS files. Go to https://help.example/articles/setting-up-sass to get more info about setting up a SASS compiler."
                };
            }

            var diskFilePaths = new List<string>();

            foreach (var resource in resources)
            {
                WriteResourceToDisk(baseFilesDirectory, resource, diskFilePaths);
            }

            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin/ScssCompiler/CompileScss.bat");

            var returnValue = new ApplicationOutput();
            // -I adds the base directory as an import path so imports between resources resolve;
            // --update pairs the source directory with the output directory.
            var argument = $"-I \"{baseFilesDirectory}\" --update \"{baseFilesDirectory}\" \"{compiledFilesDirectory}\"";

            var output = new SystemHelper().ExecuteApplication(path, argument, null);

            returnValue.ExitCode = output.ExitCode;
            // Two newlines are appended to separate this output from whatever follows it.
            returnValue.StandardOutput = output.StandardOutput + Environment.NewLine + Environment.NewLine;

            // The exit code is copied regardless; error text is added only when the compiler wrote
            // to standard error.
            if (!output.StandardError.IsEmpty())
            {
                returnValue.StandardError = returnValue.StandardError + "Error compiling SCSS files." + Environment.NewLine;
                returnValue.StandardError = returnValue.StandardError + output.StandardError + Environment.NewLine + Environment.NewLine;
            }

            return returnValue;
        }

        private void WriteResourceToDisk(
            string baseFilesDirectory,
            ResourceData resource,
            IList<string> diskFilePaths)
        {
            var filePath = Path.Combine(baseFilesDirectory, resource.RelativePath);

            // Subdirectories in RelativePath are created first so the write does not fail on a
            // missing folder.
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            File.WriteAllText(filePath, resource.Content);

            // Names starting with an underscore are Sass partials, meant to be imported rather
            // than compiled alone, so they are written to disk but not recorded.
            if (!resource.Name.StartsWith("_"))
            {
                diskFilePaths.Add(filePath);
            }
        }
    }
}
