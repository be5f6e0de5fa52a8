/*
 * Builds git services: each Create overload resolves an IGitService from
 * DependencyLocator.Current, initializes it with either password credentials or SSH key file
 * paths, and returns it ready for hash, change and pull calls.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public class GitServiceFactory 
    {
        public static IGitService Create(string localRepositoryFilePath, string url, string username, string password, string branch )
        {
            var service = DependencyLocator.Current.GetInstance<IGitService>();
            service.Initialize(localRepositoryFilePath, url, username, password, branch);
            return service;
        }

        /// <summary>
        /// Key-based overload, internal to this assembly; the passphrase is passed to Initialize
        /// along with the public and private key paths.
        /// </summary>
        internal static IGitService Create(string localRepositoryPath, string url, string username, string publicKeyPath, string privateKeyPath, string passphrase, string branch)
        {
            var service = DependencyLocator.Current.GetInstance<IGitService>();
            service.Initialize(localRepositoryPath, url, username, publicKeyPath, privateKeyPath, passphrase, branch);
            return service;
        }
    }
}
