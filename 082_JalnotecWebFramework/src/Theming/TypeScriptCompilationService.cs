/*
 * Fills in the TypeScript-specific parts of BaseCompilationService. It supplies the ".js" output
 * extension and the language, sets the script compile flag, selects flagged theme versions and
 * their TypeScript resources, and runs the bundled tsc compiler over them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Theming
{
    public class TypeScriptCompilationService : BaseCompilationService, ITypeScriptCompilationService
    {
        protected override string GeneratedFileExtension { get; } = ".js";

        protected override FrontEndResourceLanguage ResourceLanguage { get; } = FrontEndResourceLanguage.TypeScript;

        public TypeScriptCompilationService(IUnitOfWorkFactory unitOfWorkFactory) : base(unitOfWorkFactory)
        {
        }

        /// <summary>
        /// The theme stays flagged while either kind of compile is pending: clearing the script
        /// flag while the style flag is still set leaves Theme.RequiresCompilation true.
        /// </summary>
        protected override void SetRequiresCompilation(ThemeVersion themeVersion, bool requiresCompilation)
        {
            themeVersion.RequiresScriptCompilation = requiresCompilation;
            themeVersion.Theme.RequiresCompilation = requiresCompilation || themeVersion.RequiresStyleCompilation;
        }

        /// <summary>
        /// Returns only versions flagged for script compilation, optionally narrowed to one theme,
        /// loaded into a list.
        /// </summary>
        protected override IList<ThemeVersion> GetThemeVersionsToCompile(Guid? themeId = null)
        {
            IQueryable<ThemeVersion> themeVersions = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<ThemeVersion>()
                .GetTable().Where(o => o.RequiresScriptCompilation);
            if (themeId.HasValue)
            {
                themeVersions = themeVersions.Where(x => x.ThemeId == themeId.Value);
            }

            return themeVersions.ToList();
        }

        /// <summary>
        /// A read-only, untracked query of the version's resources linked to a front-end resource
        /// whose language name is TypeScript or TypeScript definition; Language is compared as the
        /// enum's name string.
        /// </summary>
        protected override IQueryable<ThemeVersionResource> GetThemeVersionResourcesToCompile(Guid themeVersionId)
        {
            return this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<ThemeVersionResource>()
                .GetTableAsNoTracking().Where(o => o.ThemeVersionId == themeVersionId && o.FrontEndResourceId.HasValue)
                .Where(o =>
                    o.FrontEndResource.Language == FrontEndResourceLanguage.TypeScript.ToString() ||
                    o.FrontEndResource.Language == FrontEndResourceLanguage.TypeScriptDefinition.ToString());
        }

        /// <summary>
        /// Writes each resource to baseFilesDirectory at its relative path, creating folders as
        /// needed, and lists the full paths in filesToCompile.txt. tsc receives that list as an @
        /// response file, and rootDir and outDir make the output mirror the source layout, with
        /// source maps and an ES5 target. The process result is returned as ApplicationOutput.
        /// </summary>
        protected override ApplicationOutput CompileResources(string baseDirectory, string baseFilesDirectory, string compiledFilesDirectory, IList<ResourceData> resources)
        {
            List<string> argumentFileFiles = new List<string>();
            foreach (ResourceData resource in resources)
            {
                string fileOnServer = Path.Combine(baseFilesDirectory, resource.RelativePath);
                Directory.CreateDirectory(Path.GetDirectoryName(fileOnServer));
                File.WriteAllText(fileOnServer, resource.Content);
                argumentFileFiles.Add(fileOnServer);
            }

            string argumentFile = Path.Combine(baseDirectory, "filesToCompile.txt");
            File.WriteAllLines(argumentFile, argumentFileFiles);

            string tscPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"bin/TypeScriptCompiler/tsc.exe");
            string compilerArguments = $"{QuoteArgument("@" + argumentFile)} --rootDir {QuoteArgument(baseFilesDirectory)} --outDir {QuoteArgument(compiledFilesDirectory)} --sourceMap --target \"es5\"";
            return new SystemHelper().ExecuteApplication(tscPath, compilerArguments);
        }

        /// <summary>
        /// Wraps a value in double quotes, treating null as empty. A trailing backslash is doubled
        /// so it cannot escape the closing quote: C:\out\ becomes "C:\out\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            value = value ?? string.Empty;
            return "\"" + value + (value.EndsWith("\\") ? "\\" : string.Empty) + "\"";
        }
    }
}
