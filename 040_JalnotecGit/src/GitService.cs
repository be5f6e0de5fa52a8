/*
 * Keeps a local working copy of one branch of a remote Git repository in step with that remote,
 * through LibGit2Sharp. One of the Initialize overloads must run first, because every later call
 * reads the location, remote, branch and credentials it stores in the protected fields. Pull,
 * HasChanges and GetHash each open the repository at the stored path in their own using block.
 * Pull and HasChanges first clone the repository when its directory is missing.
 * GetCredentialsProvider turns the stored fields into the callback that clone, fetch and pull hand
 * to the library.
 */
namespace Jalnotec.Git
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Jalnotec.Common.Providers;
    using Jalnotec.WebFramework.Theming;
    using LibGit2Sharp;
    using LibGit2Sharp.Handlers;

    public class GitService : IGitService
    {
        protected string Url;

        protected string Username;

        protected string Password;

        protected string LocalRepositoryFilePath;

        protected string Branch;

        protected string Passphrase;

        protected string PublicKeyPath;

        protected string PrivateKeyPath;

        /// <summary>
        /// Set only by the key-based Initialize overload, and read by GetCredentialsProvider to
        /// choose between key credentials and username/password credentials.
        /// </summary>
        protected bool UseSSH;

        public void Initialize(
          string localRepositoryFilePath,
          string url,
          string username,
          string publicKeyPath,
          string privateKeyPath,
          string passphrase,
          string branch)
        {
            // Both key files are checked here, so a wrong path fails at setup rather than at the
            // first clone or fetch.
            if (!File.Exists(publicKeyPath))
                throw new ArgumentException("There was no public ssh key file found at " + publicKeyPath);
            if (!File.Exists(privateKeyPath))
                throw new ArgumentException("There was no private ssh key file found at " + privateKeyPath);
            LocalRepositoryFilePath = localRepositoryFilePath;
            Url = url;
            Username = username;
            PublicKeyPath = publicKeyPath;
            PrivateKeyPath = privateKeyPath;
            Passphrase = passphrase;
            Branch = branch;
            UseSSH = true;
        }

        public void Initialize(
          string localRepositoryFilePath,
          string url,
          string username,
          string password,
          string branch)
        {
            LocalRepositoryFilePath = localRepositoryFilePath;
            Url = url;
            Username = username;
            Password = password;
            Branch = branch;
        }

        /// <summary>
        /// Clones if needed, then force-checks out Branch, which overwrites local edits to tracked
        /// files, then pulls into it using the stored credentials.
        /// </summary>
        public void Pull()
        {
            CloneRepositoryIfNeeded();
            using (Repository repository = new Repository(LocalRepositoryFilePath))
            {
                LibGit2Sharp.CheckoutOptions options = new LibGit2Sharp.CheckoutOptions();
                options.CheckoutModifiers = CheckoutModifiers.Force;
                LibGit2Sharp.Commands.Checkout(repository, Branch, options);
            }
            // Checkout and pull each open their own Repository instance on the same path.
            using (Repository repository = new Repository(LocalRepositoryFilePath))
            {
                PullOptions options = new PullOptions();
                FetchOptions fetchOptions = new FetchOptions();
                fetchOptions.CredentialsProvider = GetCredentialsProvider();
                options.FetchOptions = fetchOptions;
                // The fixed "system" signature is the identity recorded if the pull has to create
                // a merge commit.
                LibGit2Sharp.Commands.Pull(repository, new Signature("system", "system", DateTimeProvider.Current.Now), options);
            }
        }

        /// <summary>
        /// Fetches from origin and reports true when the local branch had to be created, when the
        /// repository was just cloned, or when the local branch is behind its upstream. For
        /// example, BehindBy 3 gives true, while 0 or no upstream gives false.
        /// </summary>
        public bool HasChanges()
        {
            bool wasCloned = CloneRepositoryIfNeeded();
            using (Repository repository = new Repository(LocalRepositoryFilePath))
            {
                FetchOptions options = new FetchOptions();
                options.CredentialsProvider = GetCredentialsProvider();
                // An empty refspec list makes the fetch use the refspecs configured for origin.
                LibGit2Sharp.Commands.Fetch(repository, "origin", new List<string>(), options, string.Empty);
                if (repository.Branches[Branch] == null)
                {
                    Branch branch = repository.Branches["remotes/origin/" + Branch];
                    Branch newBranch = repository.CreateBranch(Branch, branch.Tip);
                    // Setting the upstream lets Pull merge from origin and gives later calls a
                    // BehindBy value to compare.
                    repository.Branches.Update(newBranch, o => o.TrackedBranch = branch.CanonicalName);
                    return true;
                }
                // A fresh clone counts as changed, since nothing was seen before it.
                if (wasCloned)
                    return true;
                if (repository.Branches[Branch].TrackingDetails.BehindBy.HasValue)
                {
                    int? behindBy = repository.Branches[Branch].TrackingDetails.BehindBy;
                    return behindBy.GetValueOrDefault() > 0 & behindBy.HasValue;
                }
            }

            return false;
        }

        private bool CloneRepositoryIfNeeded()
        {
            // Only the existence of the directory is tested; its contents are not checked.
            if (Directory.Exists(LocalRepositoryFilePath))
                return false;
            Clone();
            return true;
        }

        private void Clone()
        {
            CloneOptions options = new CloneOptions();
            options.FetchOptions.CredentialsProvider = GetCredentialsProvider();
            // BranchName makes the clone check out Branch instead of the remote's default head.
            options.BranchName = Branch;
            Repository.Clone(Url, LocalRepositoryFilePath, options);
        }

        private CredentialsHandler GetCredentialsProvider()
        {
            // Both callbacks ignore the url and username the library passes in, and build
            // credentials from the stored fields each time they are invoked.
            if (UseSSH)
                return (url, username, credentials) =>
                {
                    return new LibGit2Sharp.SshUserKeyCredentials()
                    {
                        Username = Username,
                        PublicKey = PublicKeyPath,
                        PrivateKey = PrivateKeyPath,
                        Passphrase = Passphrase
                    };
                };

            return (url, userName, credentials) =>
            {
                return new UsernamePasswordCredentials()
                {
                    Username = Username,
                    Password = Password
                };
            };
        }

        /// <summary>
        /// Returns the SHA of the commit HEAD points to. Unlike Pull and HasChanges it does not
        /// clone, so the directory must already exist.
        /// </summary>
        public string GetHash()
        {
            using (Repository repository = new Repository(LocalRepositoryFilePath))
                return repository.Head.Tip.Sha;
        }
    }
}
