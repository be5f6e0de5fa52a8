/*
 * Keeps database themes in step with git theme sources. UpdateThemes runs only when a setting
 * allows it or the extensions assembly was freshly installed. It walks every ThemeSource and calls
 * UpdateThemeSource for each one, which records the check time, asks the git service whether
 * anything changed, and on a change pulls and reloads. ReloadThemes parses each theme.json under
 * the local clone, loads it into the database, compiles flagged TypeScript and SCSS resources and
 * resets the content cache key. Each source is handled under a semaphore named ThemeSource-{id},
 * and a whole UpdateThemes run under one named after the class.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeSourceDataLoader : IThemeSourceDataLoader
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IThemeParser ThemeParser;
        protected readonly IThemeLoader ThemeLoader;
        protected readonly ITypeScriptCompilationService TypeScriptCompilationService;
        protected readonly IScssCompilationService ScssCompilationService;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly ILockUtilities LockUtilities;
        protected readonly SystemGeneralSettings SystemGeneralSettings;

        public ThemeSourceDataLoader(
            IUnitOfWorkFactory unitOfWorkFactory,
            IThemeParser themeParser,
            IThemeLoader themeLoader,
            ITypeScriptCompilationService typeScriptCompilationService,
            IScssCompilationService scssCompilationService,
            IContentCacheKeyProvider contentCacheKeyProvider,
            ILockUtilities lockUtilities,
            SystemGeneralSettings systemGeneralSettings)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.ThemeParser = themeParser;
            this.ThemeLoader = themeLoader;
            this.TypeScriptCompilationService = typeScriptCompilationService;
            this.ScssCompilationService = scssCompilationService;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.LockUtilities = lockUtilities;
            this.SystemGeneralSettings = systemGeneralSettings;
        }

        public void UpdateThemes()
        {
            // Runs only when automatic application is on or the extensions assembly was installed
            // within the last 15 minutes; otherwise the call does nothing.
            if (!this.SystemGeneralSettings.AutomaticallyApplyThemes && !this.ExtensionsAssemblyWasUpdated())
            {
                return;
            }

            // The semaphore is named after the class, so every UpdateThemes run shares it; the
            // finally block deletes it and closes the unit of work even when an exception escapes
            // the loop.
            this.LockUtilities.TryEnter(nameof(ThemeSourceDataLoader), TimeSpan.FromMinutes(5), 15, null);

            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            try
            {
                // ToList materializes the sources before the loop; each UpdateThemeSource call
                // opens its own unit of work, so this one serves only to read the list.
                foreach (var themeSource in unitOfWork.GetRepository<ThemeSource>().GetTable().ToList())
                {
                    this.UpdateThemeSource(themeSource.Id);
                }
            }
            finally
            {
                unitOfWork.Close();
                this.LockUtilities.DeleteSemaphore(nameof(ThemeSourceDataLoader));
            }
        }

        /// <summary>
        /// True only when a VersionHistory row of type Install matches the extensions assembly's
        /// file version and compile date and was created less than 15 minutes ago: created 10
        /// minutes ago gives true, 20 minutes ago gives false. With no extensions assembly it
        /// returns false without opening a unit of work.
        /// </summary>
        private bool ExtensionsAssemblyWasUpdated()
        {
            if (AssemblyLocator.GetExtensionsAssembly() == null)
            {
                return false;
            }

            var assemblyDateTimeUtc = AssemblyLocator.GetExtensionsAssembly().CompileDate();
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            bool assemblyUpdated;

            try
            {
                var currentTime = DateTimeProvider.Current.Now;
                var fileVersion = FileVersionInfo.GetVersionInfo(AssemblyLocator.GetExtensionsAssembly().Location).FileVersion;

                var versionHistory = unitOfWork.GetRepository<VersionHistory>().GetTableAsNoTracking()
                    .FirstOrDefault(o => o.VersionNumber == fileVersion
                        && o.LastWriteTimeUtc == assemblyDateTimeUtc
                        && o.Type == VersionHistoryType.Install.ToString());

                assemblyUpdated = versionHistory != null && versionHistory.CreatedOn > currentTime.AddMinutes(-15);
            }
            finally
            {
                unitOfWork.Close();
            }

            return assemblyUpdated;
        }

        /// <summary>
        /// The check time is saved before any git work, so it stays recorded even when the update
        /// fails. Two known git errors get a single retry. A key-exchange error is retried as it
        /// is. For a path that is not a valid repository, the local directory is deleted first so
        /// the next attempt no longer finds it. Any other error, including one from a retry,
        /// reaches the outer catch.
        /// </summary>
        public void UpdateThemeSource(Guid id, bool force = false)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var themeSource = unitOfWork.GetRepository<ThemeSource>().Get(id);

            try
            {
                try
                {
                    this.LockUtilities.TryEnter($"ThemeSource-{id}", TimeSpan.FromMinutes(5), 20, null);
                    themeSource.LastCheckedForChangesOn = DateTimeProvider.Current.Now;
                    unitOfWork.Save();

                    UpdateThemeSource(unitOfWork, themeSource, force);
                }
                catch (Exception failure) when (failure.Message.ContainsCaseInsensitive("Unable to exchange encryption keys"))
                {
                    UpdateThemeSource(unitOfWork, themeSource, force);
                }
                catch (Exception failure) when (failure.Message.ContainsCaseInsensitive("doesn't point at a valid Git repository or workdir."))
                {
                    DeleteThemeSourceDirectory(themeSource);
                    unitOfWork.Save();
                    UpdateThemeSource(unitOfWork, themeSource, force);
                }
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error($"There was a failure updating the theme source {themeSource.Name}: {ex.Message}", ex);
                // Clear(true) runs before the source is read again, so the Failure status is saved
                // through a freshly loaded entity rather than the instance the failed attempt
                // changed.
                unitOfWork.Clear(true);
                themeSource = unitOfWork.GetRepository<ThemeSource>().Get(id);
                themeSource.LastCheckedForChangesStatus = ThemeSource.CheckedStatus.Failure.ToString();
                unitOfWork.Save();
            }
            finally
            {
                unitOfWork.Close();
                // Runs after success and after failure alike, so the per-source semaphore is
                // deleted whenever this call ends.
                this.LockUtilities.DeleteSemaphore($"ThemeSource-{id}");
            }
        }

        /// <summary>
        /// Does the git work for one source inside the unit of work and semaphore held by the
        /// public overload.
        /// </summary>
        private void UpdateThemeSource(IUnitOfWork unitOfWork, ThemeSource themeSource, bool force)
        {
            var localRepositoryPath = this.GetLocalRepositoryPath(themeSource);

            // System sources authenticate with the key pair under ~/App_Data/ssh/{Name}/ and an
            // empty passphrase; other sources use the stored password after AES decryption.
            var gitService = themeSource.IsSystemThemeSource
                ? GitServiceFactory.Create(localRepositoryPath, themeSource.Url, themeSource.Username, PathProvider.Current.MapPath("~/App_Data/ssh/" + themeSource.Name + "/id_rsa.pub"), PathProvider.Current.MapPath("~/App_Data/ssh/" + themeSource.Name + "/id_rsa"), string.Empty, themeSource.Branch)
                : GitServiceFactory.Create(localRepositoryPath, themeSource.Url, themeSource.Username, EncryptionHelper.DecryptAes(themeSource.Password), themeSource.Branch);

            // Skips only when the working copy has no changes, the head hash equals LastCommitHash
            // and force is false; local changes, a new hash or force each lead to a pull and
            // reload.
            if (!gitService.HasChanges() && gitService.GetHash() == themeSource.LastCommitHash && !force)
            {
                themeSource.LastCheckedForChangesStatus = ThemeSource.CheckedStatus.NoChanges.ToString();
                unitOfWork.Save();
                return;
            }

            gitService.Pull();
            this.ReloadThemes(themeSource, unitOfWork);
            // The hash is read after the pull, so the next check compares against the commit now
            // on disk.
            themeSource.LastCommitHash = gitService.GetHash();
            themeSource.LastUpdatedOn = DateTimeProvider.Current.Now;

            unitOfWork.Save();
        }

        /// <summary>
        /// Rebuilds themes from the local clones of every source, without pulling, taking a
        /// semaphore or updating the check status.
        /// </summary>
        public void ReloadAllThemes()
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            foreach (var themeSource in unitOfWork.GetRepository<ThemeSource>().GetTable().ToList())
            {
                this.ReloadThemes(themeSource, unitOfWork);
            }
        }

        private void ReloadThemes(ThemeSource themeSource, IUnitOfWork unitOfWork)
        {
            var themeSourceLocation = themeSource.GetThemeSourceLocation();

            var localRepositoryPath = this.GetLocalRepositoryPath(themeSource);

            // A source that has never been cloned has no folder; it is skipped before any parsing,
            // compiling or cache reset.
            if (!Directory.Exists(localRepositoryPath))
            {
                LogHelper.For(this).Debug($"There was no repository path found at {localRepositoryPath}. We cannot reload all themes for the themeSource {themeSource.Name}");
                return;
            }

            // Every theme.json at any depth counts as a theme, so one repository can hold several
            // themes.
            var themeManifestPaths = Directory.GetFiles(localRepositoryPath, "theme.json", SearchOption.AllDirectories);
            foreach (var themeManifestPath in themeManifestPaths)
            {
                var filePath = themeManifestPath.Replace(@"\", "/");
                // IndexOf runs on the slash-normalized copy, but that Replace keeps the length, so
                // the index also fits the original path. For example,
                // C:\site\App_Data\ThemeSources\src\t1\theme.json becomes
                // ~/App_Data/ThemeSources/src/t1/theme.json. The clone must lie under
                // /App_Data/ThemeSources/; otherwise IndexOf gives -1 and Substring throws.
                filePath = "~" + themeManifestPath.Substring(filePath.IndexOf("/App_Data/ThemeSources/")).Replace(@"\", "/");

                // Parsed from the site's root, as LoadCMSDataStartupTask parses the themes on disk: the
                // templates are read from their files by path, and a path cut down to the source's own
                // folders names no file of the site.
                var themeDto = this.ThemeParser.ParseTheme(filePath, "~/");
                this.ThemeLoader.LoadIntoDatabase(themeDto, themeSource);
            }

            // The loaded themes are saved before the compilation services run and again after
            // them; the content cache key is reset only once both saves are done.
            unitOfWork.Save();
            TypeScriptCompilationService.CompileFlaggedThemeVersionResources();
            ScssCompilationService.CompileFlaggedThemeVersionResources();
            unitOfWork.Save();

            this.ContentCacheKeyProvider.Reset();
        }

        /// <summary>
        /// Errors are logged and swallowed, so the caller still goes on to its retry.
        /// </summary>
        private void DeleteThemeSourceDirectory(ThemeSource themeSource)
        {
            var localRepositoryPath = this.GetLocalRepositoryPath(themeSource);

            try
            {
                FileHelper.Current.DeleteDirectoryWithReadonlyFlags(localRepositoryPath);
            }
            catch (Exception e)
            {
                LogHelper.For(this).Error($"There was a failure deleting an old directory for the theme source {themeSource.Name} at {localRepositoryPath}: {e.Message}", e);
            }
        }

        /// <summary>
        /// Maps the source's virtual location to a physical path; the same path is used for the git
        /// work, the theme.json scan and the delete.
        /// </summary>
        private string GetLocalRepositoryPath(ThemeSource themeSource)
        {
            var themeSourceLocation = themeSource.GetThemeSourceLocation();
            return PathProvider.Current.MapPath(themeSourceLocation);
        }
    }
}
