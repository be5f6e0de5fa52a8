/*
 * Declares builders of initial and rewrite prompt strings from content, switched by a
 * meta-description flag.
 */
namespace Jalnotec.Spire.Services
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IMetaDataGenerationService : IDependency
    {
        string CreateInitialPrompt(string content, bool isMetaDescription);

        string CreateRewritePrompt(string content, bool isMetaDescription);
    }
}
