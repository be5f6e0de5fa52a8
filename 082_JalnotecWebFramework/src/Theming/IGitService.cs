/*
 * Contract for a git working copy; GitServiceFactory calls one of the Initialize overloads, with a
 * password or with SSH key paths and passphrase, before returning it for GetHash, HasChanges and
 * Pull.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public interface IGitService : IDependency
    {
        string GetHash();

        bool HasChanges();

        void Pull();

        void Initialize(string localRepositoryFilePath, string url, string username, string publicKeyPath, string privateKeyPath, string passphrase, string branch);

        void Initialize(string localRepositoryFilePath, string url, string username, string password, string branch);
    }
}
