/*
 * Runs the theme source loader end to end against a git repository created in a temp folder. A
 * ThemeSource row that points at the folder is saved, and UpdateThemeSource is called with its id.
 * The test then reads back the stored commit hash, the Theme row linked to the source, and the
 * layout file found by the file-system theme provider. After a second commit the loader must pick
 * up the new hash and content. A third call with no new commit must record NoChanges.
 */
namespace Jalnotec.Tests.Themes
{
    using System;
    using System.IO;
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Theming;
    using LibGit2Sharp;
    using Xunit;

    /// <summary>
    /// A theme kept in a local git repository is cloned and loaded by the theme source loader (what the watcher
    /// and the admin's pull and reload actions run), and loaded again once a commit moves the repository on.
    /// </summary>
    public class ThemeSourceTests
    {
        private static string Commit(Repository repository, string file, string text)
        {
            // Here file is a full path. The "*" pattern stages every change in the working tree,
            // so the first commit also includes theme.json.
            File.WriteAllText(file, text);
            Commands.Stage(repository, "*");
            var signature = new Signature("theme", "theme@example.com", DateTimeOffset.Now);
            // The file's text doubles as the commit message.
            return repository.Commit(text, signature, signature).Sha;
        }

        /// <summary>
        /// A new unit of work on each call, so the row is read apart from the unit of work that
        /// inserted it.
        /// </summary>
        private static ThemeSource Source(Guid id) => TestDatabase.UnitOfWork().GetRepository<ThemeSource>().Get(id);

        private static string Layout(string themeName)
        {
            // The provider returns a path that has to be mapped to disk before it can be read, and
            // the assertion fails if the theme has no default layout.
            Assert.True(TestDatabase.Locator.GetInstance<IFileSystemThemeProvider>().GetByName(themeName).TryGetDefaultLayoutTemplate(out var path));
            return File.ReadAllText(PathProvider.Current.MapPath(path));
        }

        [Fact]
        public void ATheme_IsLoadedFromALocalRepository_AndLoadedAgainAfterACommit()
        {
            // The unique name serves as the temp folder, the theme's directory, the Name in
            // theme.json and the key for finding the Theme row.
            var name = "GitTheme" + Guid.NewGuid().ToString("N");
            var folder = Path.Combine(Path.GetTempPath(), name);
            // The repository root holds one directory named after the theme, with theme.json and
            // Views/Layouts/Standard.liquid beneath it.
            var layout = Path.Combine(folder, name, "Views", "Layouts", "Standard.liquid");
            Directory.CreateDirectory(Path.GetDirectoryName(layout));
            File.WriteAllText(Path.Combine(folder, name, "theme.json"), "{ \"Name\": \"" + name + "\" }");
            // Url is the local folder, so the loader clones from disk.
            var source = new ThemeSource { Name = name, Url = folder, Password = EncryptionHelper.EncryptAes(string.Empty) };
            try
            {
                using (var repository = new Repository(Repository.Init(folder)))
                {
                    var first = Commit(repository, layout, "<main>version one</main>");
                    // Taken after the first commit, so the source names whatever branch Init
                    // created.
                    source.Branch = repository.Head.FriendlyName;
                    var unitOfWork = TestDatabase.UnitOfWork();
                    unitOfWork.GetRepository<ThemeSource>().Insert(source);
                    // Saved before the loader runs, because the loader is given only the id.
                    unitOfWork.Save();
                    var loader = TestDatabase.Locator.GetInstance<IThemeSourceDataLoader>();

                    loader.UpdateThemeSource(source.Id);

                    Assert.Equal(first, Source(source.Id).LastCommitHash);
                    // The loader must create a Theme row under this name, linked back to the
                    // source.
                    Assert.Equal(source.Id, TestDatabase.UnitOfWork().GetRepository<Theme>().GetTable().Single(o => o.Name == name).ThemeSourceId);
                    Assert.Contains("version one", Layout(name));

                    var second = Commit(repository, layout, "<main>version two</main>");
                    loader.UpdateThemeSource(source.Id);

                    Assert.Equal(second, Source(source.Id).LastCommitHash);
                    Assert.Contains("version two", Layout(name));

                    // A call with no new commit since the last load.
                    loader.UpdateThemeSource(source.Id);
                    Assert.Equal(ThemeSource.CheckedStatus.NoChanges.ToString(), Source(source.Id).LastCheckedForChangesStatus);
                }
            }
            finally
            {
                // Cleanup covers both the repository folder and the loader's mapped theme source
                // location. Where(Directory.Exists) skips a location that was never created
                // because the test stopped early.
                foreach (var directory in new[] { folder, PathProvider.Current.MapPath(source.GetThemeSourceLocation()) }.Where(Directory.Exists))
                {
                    foreach (var file in Directory.GetFiles(directory, "*", SearchOption.AllDirectories))
                    {
                        File.SetAttributes(file, FileAttributes.Normal);
                    }

                    Directory.Delete(directory, true);
                }
            }
        }
    }
}
