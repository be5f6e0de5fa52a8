/*
 * Hands out an IContentCreator for a page type that is both an AbstractPage and an
 * ICreatableContent.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentCreatorFactory : IDependency
    {
        IContentCreator GetCreator<T>()
            where T : AbstractPage, ICreatableContent;
    }
}
