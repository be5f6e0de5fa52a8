/*
 * Compiles a theme version's front-end resources into output files and stores the result as
 * compiled content in the database. Callers first flag the newest version of each theme that uses
 * an updated SCSS, TypeScript or Less resource. Later they compile the flagged versions, either in
 * a background task or directly. For each version, the current published content of its resources
 * is loaded into memory and handed to the subclass compiler, which works in a fresh temporary
 * directory. The generated files are then read back and matched to resources by relative path. A
 * preview mode stores the output in separate rows keyed by a preview id and leaves the theme
 * version's own content unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Jalnotec.Common;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Caching;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.WebFramework.Theming
{
    /// <summary>
    /// Subclasses supply the real compiler, the output extension, the source language and the rules
    /// for which versions and resources to compile; this base runs the shared temp-directory and
    /// database flow around them.
    /// </summary>
    public abstract class BaseCompilationService
    {
        protected virtual string CompilableFilesDirectoryName { get; } = "CompilableFiles";

        protected virtual string CompiledFilesDirectoryName { get; } = "CompiledFiles";

        /// <summary>
        /// Extension of the files the compiler writes; output files are picked out by an ending
        /// match on it, and source maps are found by adding ".map" to it.
        /// </summary>
        protected abstract string GeneratedFileExtension { get; }

        /// <summary>
        /// Source language of the resources this service compiles; it rebuilds each resource's
        /// original extension when output files are mapped back.
        /// </summary>
        protected abstract FrontEndResourceLanguage ResourceLanguage { get; }

        protected IUnitOfWorkFactory UnitOfWorkFactory { get; }

        protected BaseCompilationService(IUnitOfWorkFactory unitOfWorkFactory)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// The id sequence is copied to a list once so it is enumerated a single time; an empty
        /// input returns before any query runs.
        /// </summary>
        public void MarkThemeVersionsThatNeedToBeCompiled(IEnumerable<Guid> updatedResourceIds)
        {
            var updatedResourceIdsList = updatedResourceIds.ToList();
            if (!updatedResourceIdsList.Any())
            {
                return;
            }

            // Expand loads each Theme eagerly so the debug line can read the theme name for every
            // result.
            var themeVersions = GetCurrentThemeVersionsByResourceIds(updatedResourceIdsList).Expand(o => o.Theme);
            foreach (var themeVersion in themeVersions)
            {
                LogHelper.For(this).Debug($"ThemeVersion needs compilation: {themeVersion.Theme.Name} v{themeVersion.Version}");
                SetRequiresCompilation(themeVersion, true);
            }
        }

        /// <summary>
        /// Returns the same query as the flagging step without changing any flag, so callers can
        /// preview which versions an update would affect.
        /// </summary>
        public IEnumerable<ThemeVersion> GetCurrentThemeVersionsWithFrontEndResources(IEnumerable<Guid> updatedResourceIds)
        {
            return GetCurrentThemeVersionsByResourceIds(updatedResourceIds);
        }

        /// <summary>
        /// For each ThemeId only one version is kept: the one with the latest PublishedOn, where a
        /// null date sorts as the minimum. A theme with a published version never yields its
        /// unpublished draft, and a draft is chosen only when no version has a date. That version
        /// is returned only if it links an updated resource whose stored Language string equals the
        /// name of a recompilable language.
        /// </summary>
        private IQueryable<ThemeVersion> GetCurrentThemeVersionsByResourceIds(IEnumerable<Guid> updatedResourceIds)
        {
            var frontEndResourceLanguageExtensions = FrontEndResourceLanguagesThatRequireRecompile.Select(q => q.ToString());

            return UnitOfWorkFactory.GetUnitOfWork().GetRepository<ThemeVersion>().GetTable().GroupBy(o => o.ThemeId).SelectMany(o => o.OrderByDescending(p => p.PublishedOn ?? DateTimeOffset.MinValue).Take(1))
                .Where(o => o.ThemeVersionResources.Where(p => p.FrontEndResourceId.HasValue).Any(p => frontEndResourceLanguageExtensions.Contains(p.FrontEndResource.Language) && updatedResourceIds.Contains(p.FrontEndResourceId.Value)));
        }

        /// <summary>
        /// Runs the whole batch on a long-running task. Any exception is logged and the task result
        /// becomes null rather than faulted. Whatever happens, the unit of work is saved and closed
        /// and the fallback cache is cleared.
        /// </summary>
        public Task<Dictionary<Guid, ICollection<ApplicationOutput>>> CompileFlaggedThemeVersionResourcesInTask(Guid? themeId = null) =>
            Task.Factory.StartNew(() =>
            {
                var unitOfWork = UnitOfWorkFactory.GetUnitOfWork();

                try
                {
                    return CompileFlaggedThemeVersionResources(themeId);
                }
                catch (Exception ex)
                {
                    LogHelper.For(this).Error("Unhandled exception in task while compiling Typescript.", ex);
                }
                finally
                {
                    unitOfWork.Save();
                    unitOfWork.Close();
                    FallBackCache.Clear();
                }

                return null;
            }, TaskCreationOptions.LongRunning);

        /// <summary>
        /// Output is grouped by ThemeId, so two flagged versions of one theme add two entries to
        /// one list. Each version is saved as soon as it is compiled, so an exception part-way
        /// keeps the earlier results.
        /// </summary>
        public Dictionary<Guid, ICollection<ApplicationOutput>> CompileFlaggedThemeVersionResources(Guid? themeId = null)
        {
            var themeVersions = GetThemeVersionsToCompile(themeId);
            var consoleOutput = new Dictionary<Guid, ICollection<ApplicationOutput>>();

            foreach (var themeVersion in themeVersions)
            {
                var output = CompileThemeResources(themeVersion);
                if (!consoleOutput.ContainsKey(themeVersion.ThemeId))
                {
                    consoleOutput[themeVersion.ThemeId] = new List<ApplicationOutput>();
                }

                consoleOutput[themeVersion.ThemeId].Add(output);
            }

            return consoleOutput;
        }

        /// <summary>
        /// Passing no previewId counts as a full compile: a new id is made and the version's
        /// compile flag is cleared afterwards. Passing an id keeps the flag unchanged. With a
        /// non-null previewResources list, output goes to ThemePreviewCompiledContent rows under
        /// the returned id.
        /// </summary>
        public Guid CompileThemePreviewResources(ThemeVersion themeVersion, IList<Guid> previewResources, out ApplicationOutput compilerOutput, Guid? previewId = null)
        {
            var isPreviewRequest = previewId != null;
            if (!isPreviewRequest)
            {
                previewId = Guid.NewGuid();
            }

            compilerOutput = CompileAndLoadCompiledResourceIntoDb(themeVersion, previewResources, previewId);

            if (!isPreviewRequest)
            {
                SetRequiresCompilation(themeVersion, false);
            }

            UnitOfWorkFactory.GetUnitOfWork().Save();

            return previewId.Value;
        }

        /// <summary>
        /// Always a non-preview compile, so the output overwrites the theme version resources'
        /// compiled content before the flag is cleared.
        /// </summary>
        public ApplicationOutput CompileThemeResources(ThemeVersion themeVersion)
        {
            LogHelper.For(this).Debug($"CompileThemeResources for: {themeVersion.Theme.Name} v{themeVersion.Version}");
            var compilerOutput = CompileAndLoadCompiledResourceIntoDb(themeVersion, null, null);

            SetRequiresCompilation(themeVersion, false);
            UnitOfWorkFactory.GetUnitOfWork().Save();

            return compilerOutput;
        }

        /// <summary>
        /// Returns exit code 0 without touching the file system when nothing qualifies. Otherwise
        /// it builds CompilableFiles and CompiledFiles folders under a random temp folder, runs the
        /// compiler and copies the output onto entities. The temp folder is removed in every case,
        /// but the save happens only when no exception escaped.
        /// </summary>
        protected ApplicationOutput CompileAndLoadCompiledResourceIntoDb(ThemeVersion themeVersion, IList<Guid> previewResources, Guid? previewId)
        {
            var resourcesToCompile = GetResourcesToCompile(themeVersion.Id, previewResources);

            if (resourcesToCompile.Count == 0)
            {
                return new ApplicationOutput
                {
                    ExitCode = 0
                };
            }

            ApplicationOutput result;
            var tempDirectory = GetTemporaryDirectory();
            var unitOfWork = UnitOfWorkFactory.GetUnitOfWork();
            try
            {
                var compilableFilesBaseDirectory = Path.Combine(tempDirectory, CompilableFilesDirectoryName);
                Directory.CreateDirectory(compilableFilesBaseDirectory);

                var compiledFilesBaseDirectory = Path.Combine(tempDirectory, CompiledFilesDirectoryName);
                Directory.CreateDirectory(compiledFilesBaseDirectory);

                // A compiler failure is only reported through the exit code and stderr; reading
                // back output still runs, so resources with no output file keep their empty
                // default content.
                result = CompileResources(tempDirectory, compilableFilesBaseDirectory, compiledFilesBaseDirectory, resourcesToCompile);

                LogHelper.For(this).Debug($"Compilation Exit Code: {result.ExitCode}");
                LogHelper.For(this).Debug($"Compilation Output: {result.StandardOutput}");

                if (!result.StandardError.IsBlank())
                {
                    LogHelper.For(this).Error($"Compilation Error: {result.StandardError}");
                }

                foreach (var resource in GetCompiledResources(compiledFilesBaseDirectory, resourcesToCompile))
                {
                    // Output is matched to the version's resource by Group and Name, ignoring
                    // case; links without a loaded FrontEndResource are skipped in the search.
                    var themeVersionResource = themeVersion.ThemeVersionResources.FirstOrDefault(o => o.FrontEndResource != null && o.FrontEndResource.Group.EqualsIgnoreCase(resource.Group) && o.FrontEndResource.Name.EqualsIgnoreCase(resource.Name));

                    if (themeVersionResource == null)
                    {
                        LogHelper.For(this).Error($"No theme version resource found for FER with group ({resource.Group}) and name ({resource.Name}) during compilation.");
                        continue;
                    }

                    // In preview mode the entity is left unchanged and a new row is inserted, so
                    // the live compiled content stays as it was.
                    if (previewResources is not null)
                    {
                        var themePreviewCompiledContent = new ThemePreviewCompiledContent
                        {
                            PreviewId = previewId.Value,
                            FrontEndResourceId = resource.FrontEndResourceId,
                            CompiledContent = resource.CompiledContent,
                            CompiledContentMap = resource.CompiledContentMap
                        };

                        unitOfWork.GetRepository<ThemePreviewCompiledContent>().Insert(themePreviewCompiledContent);
                        continue;
                    }

                    themeVersionResource.CompiledContent = resource.CompiledContent;
                    themeVersionResource.CompiledContentMap = resource.CompiledContentMap;
                }
            }
            finally
            {
                DeleteDirectory(tempDirectory);
            }

            unitOfWork.Save();
            return result;
        }

        /// <summary>
        /// Implemented by subclasses: write the resources under baseFilesDirectory, run the
        /// compiler and place its output under compiledFilesDirectory.
        /// </summary>
        protected abstract ApplicationOutput CompileResources(string baseDirectory, string baseFilesDirectory, string compiledFilesDirectory, IList<ResourceData> resources);

        /// <summary>
        /// Pairs each resource the subclass selects with its newest FrontEndResourceVersion whose
        /// PublishedOn is set and not in the future. The inner join drops resources that have no
        /// such version. Listed preview ids use the resource's LastEditedContent instead of the
        /// published content.
        /// </summary>
        private List<ResourceData> GetResourcesToCompile(Guid themeVersionId, ICollection<Guid> previewResources)
        {
            var frontEndResourceVersionQuery = UnitOfWorkFactory.GetUnitOfWork().GetRepository<FrontEndResourceVersion>().GetTableAsNoTracking();

            // The path is normalised to the platform separator with leading separators trimmed; on
            // Windows "/scss/site.scss" becomes "scss\site.scss", the form later rebuilt from
            // output file paths. Anything of TypeScript language is flagged as a definition.
            return GetThemeVersionResourcesToCompile(themeVersionId)
                .Join(frontEndResourceVersionQuery.Where(o => o.PublishedOn.HasValue && o.PublishedOn <= DateTimeProvider.Current.Now && !frontEndResourceVersionQuery.Any(p => p.FrontEndResourceId == o.FrontEndResourceId
                                                                                                     && p.PublishedOn.HasValue
                                                                                                     && p.PublishedOn > o.PublishedOn
                                                                                                     && p.PublishedOn <= DateTimeProvider.Current.Now)), themeVersionResource => themeVersionResource.FrontEndResourceId, frontEndResourceVersion => frontEndResourceVersion.FrontEndResourceId, (themeVersionResource, frontEndResourceVersion) => new
                                                                                                                                                                                                                                                                                                                                                                                                                          {
                                                                                                                                                                                                                                                                                                                                                                                                                              themeVersionResource.FrontEndResource,
                                                                                                                                                                                                                                                                                                                                                                                                                              NewestContent = frontEndResourceVersion.Content
                                                                                                                                                                                                                                                                                                                                                                                                                          })
                .ToList().Select(o => new ResourceData
                {
                    FrontEndResourceId = o.FrontEndResource.Id,
                    Group = o.FrontEndResource.Group,
                    Name = o.FrontEndResource.Name,
                    RelativePath = o.FrontEndResource.RelativePath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar),
                    Content =  previewResources != null && previewResources.Contains(o.FrontEndResource.Id) ? o.FrontEndResource.LastEditedContent : o.NewestContent,
                    IsTypeScriptDefinition = o.FrontEndResource.Language.EqualsIgnoreCase(FrontEndResourceLanguage.TypeScript.ToString())
                }).ToList();
        }

        /// <summary>
        /// A new list is built on each access; its enum names are compared as strings with the
        /// stored resource language.
        /// </summary>
        protected IEnumerable<FrontEndResourceLanguage> FrontEndResourceLanguagesThatRequireRecompile => new List<FrontEndResourceLanguage>
    {
        FrontEndResourceLanguage.SCSS,
        FrontEndResourceLanguage.TypeScript,
        FrontEndResourceLanguage.Less
    };

        /// <summary>
        /// Subclass filter on which of a version's resource links take part in a compile.
        /// </summary>
        protected abstract IQueryable<ThemeVersionResource> GetThemeVersionResourcesToCompile(Guid themeVersionId);

        /// <summary>
        /// Subclass hook for the compile flag; the flagging, full-compile and non-preview paths
        /// call it.
        /// </summary>
        protected abstract void SetRequiresCompilation(ThemeVersion themeVersion, bool requiresCompilation);

        /// <summary>
        /// Subclass choice of which versions the batch compiles, optionally narrowed to one theme.
        /// </summary>
        protected abstract IList<ThemeVersion> GetThemeVersionsToCompile(Guid? themeId = null);

        private string GetTemporaryDirectory()
        {
            // GetRandomFileName gives a fresh name under the system temp path, so concurrent
            // compiles do not share folders.
            var tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        /// <summary>
        /// Fills CompiledContent and CompiledContentMap on the given ResourceData objects in place
        /// and returns that same list.
        /// </summary>
        private IEnumerable<ResourceData> GetCompiledResources(string compiledFilesBaseDirectory, IList<ResourceData> resources)
        {
            var resourceDirectoryInfo = new DirectoryInfo(compiledFilesBaseDirectory);
            ProcessDirectory(resources, resourceDirectoryInfo, resourceDirectoryInfo, file => file.EndsWith(GeneratedFileExtension));

            return resources;
        }

        /// <summary>
        /// Walks subfolders first, then this folder's files. Each output file is mapped back to its
        /// source resource by swapping its extension for the source language's one and keeping its
        /// path relative to the output root.
        /// </summary>
        private void ProcessDirectory(ICollection<ResourceData> resources, DirectoryInfo rootDirectory, DirectoryInfo currentDirectory, Func<string, bool> filter)
        {
            // The root's full path is cut off and leading backslashes are trimmed: root
            // "T\CompiledFiles" and folder "T\CompiledFiles\css" give "css", and the root itself
            // gives "".
            var relativeDirectoryPath = currentDirectory.FullName.Substring(rootDirectory.FullName.Length).TrimStart('\\');

            foreach (var directory in currentDirectory.GetDirectories())
            {
                ProcessDirectory(resources, rootDirectory, directory, filter);
            }

            foreach (var file in Directory.GetFiles(currentDirectory.FullName).Where(filter))
            {
                // The map path is the output path with every occurrence of the extension followed
                // by ".map", so "site" plus the extension gives that name plus ".map".
                var map = file.Replace(GeneratedFileExtension, GeneratedFileExtension + ".map");

                var fileNameNoExtension = Path.GetFileNameWithoutExtension(file);
                var relativePath = Path.Combine(relativeDirectoryPath, fileNameNoExtension + "." + FrontEndResource.GetExtensionForLanguageType(ResourceLanguage.ToString().ToEnum<global::Jalnotec.Data.Entities.FrontEndResourceLanguage>()));
                // Matching ignores case. SingleOrDefault throws if two resources share the path,
                // and a missing match throws below, ending the whole compile before save.
                var resource = resources.SingleOrDefault(o => o.RelativePath.EqualsIgnoreCase(relativePath));
                if (resource == null)
                {
                    throw new ArgumentException($"No associated resource found for {file} with a relative path of {relativePath}.");
                }

                // A missing map file leaves CompiledContentMap as an empty string.
                resource.CompiledContent = File.ReadAllText(file);
                if (File.Exists(map))
                {
                    resource.CompiledContentMap = File.ReadAllText(map);
                }
            }
        }

        /// <summary>
        /// Files are set to Normal attributes first so read-only files can be deleted. Subfolders
        /// are emptied recursively, and the non-recursive Directory.Delete then succeeds only on
        /// the now-empty folder.
        /// </summary>
        protected void DeleteDirectory(string directoryToDelete)
        {
            var fileNames = Directory.GetFiles(directoryToDelete);
            var directoryNames = Directory.GetDirectories(directoryToDelete);

            foreach (var fileName in fileNames)
            {
                File.SetAttributes(fileName, FileAttributes.Normal);
                File.Delete(fileName);
            }

            foreach (var directoryName in directoryNames)
            {
                DeleteDirectory(directoryName);
            }

            Directory.Delete(directoryToDelete, false);
        }

        /// <summary>
        /// Holds one resource's identity, path and source content in memory during a compile; the
        /// compiled fields are filled in after the compiler runs.
        /// </summary>
        protected class ResourceData
        {
            public Guid FrontEndResourceId { get; set; }

            public string RelativePath { get; set; }

            public string Group { get; set; }

            public string Name { get; set; }

            public string Content { get; set; }

            /// <summary>
            /// Empty-string defaults mean a resource with no generated file still overwrites stored
            /// content with an empty value.
            /// </summary>
            public string CompiledContent { get; set; } = string.Empty;

            public string CompiledContentMap { get; set; } = string.Empty;

            public bool IsTypeScriptDefinition { get; set; }
        }
    }
}
