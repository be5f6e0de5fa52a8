using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Dependency contract returning an IContentCreator for a page type that also implements
    /// ICreatableContent.
    /// </summary>
    public interface IContentCreatorFactory : IDependency
    {
        IContentCreator GetCreator<T>()
            where T : AbstractPage, ICreatableContent;
    }
}
