/*
 * Builds a throwaway remote repository in a temp folder and drives the git service through
 * cloning, change detection and pulling against it. Commit writes and stages one file, then
 * returns the new commit's SHA, which the test compares with what the service reports. The order
 * of calls matters. The first HasChanges is expected true with nothing local yet. After GetHash it
 * is expected false. After a new remote commit it is true again until Pull.
 */
namespace Jalnotec.Tests.Themes
{
    using System;
    using System.IO;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Theming;
    using LibGit2Sharp;
    using Xunit;

    /// <summary>
    /// A theme source's repository (here a local one) is cloned at the first check, and pulled once the remote
    /// has moved on, through the git service the container gives (040 over LibGit2Sharp).
    /// </summary>
    public class GitServiceTests
    {
        private static string Commit(Repository repository, string file)
        {
            // The file is written under the working directory, while Stage takes the same name
            // relative to that directory.
            File.WriteAllText(Path.Combine(repository.Info.WorkingDirectory, file), "{}");
            Commands.Stage(repository, file);
            // One explicit signature serves as both author and committer, so the commit does not
            // depend on any git identity configured on the machine.
            var signature = new Signature("theme", "theme@example.com", DateTimeOffset.Now);
            return repository.Commit("Add " + file, signature, signature).Sha;
        }

        [Fact]
        public void ATheme_IsClonedFromALocalRepository_AndPulledWhenTheRemoteMovesOn()
        {
            // A GUID in the folder name keeps parallel or repeated runs apart.
            var folder = Path.Combine(Path.GetTempPath(), "theme-source-" + Guid.NewGuid().ToString("N"));
            var remotePath = Repository.Init(Path.Combine(folder, "remote"));
            try
            {
                using (var remote = new Repository(remotePath))
                {
                    var first = Commit(remote, "theme.json");
                    var local = Path.Combine(folder, "local");
                    // Checks the container's registration for IGitService on its own. The factory
                    // call below is what the rest of the test exercises.
                    Assert.IsType<Jalnotec.Git.GitService>(TestDatabase.Locator.GetInstance<IGitService>());
                    // The remote's working directory serves as the URL, and its head's friendly
                    // name gives whatever branch Init created.
                    var git = GitServiceFactory.Create(local, remote.Info.WorkingDirectory, "user", "password", remote.Head.FriendlyName);

                    Assert.True(git.HasChanges());
                    Assert.Equal(first, git.GetHash());
                    // Expected false once the local clone is at the remote's head.
                    Assert.False(git.HasChanges());

                    var second = Commit(remote, "theme2.json");
                    Assert.True(git.HasChanges());
                    git.Pull();

                    Assert.Equal(second, git.GetHash());
                    Assert.True(File.Exists(Path.Combine(local, "theme2.json")));
                }
            }
            finally
            {
                // Git writes some files read-only, and a recursive Directory.Delete fails on
                // read-only files, so the attributes are reset first.
                foreach (var file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                }

                Directory.Delete(folder, true);
            }
        }
    }
}
