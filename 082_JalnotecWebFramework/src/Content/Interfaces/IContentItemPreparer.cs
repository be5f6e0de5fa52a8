/*
 * Dependency contract that prepares a content item; because T is contravariant, a preparer for a
 * base model type can also serve derived model types.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentItemPreparer<in T> : IDependency
        where T : ContentItemModel
    {
        void Prepare(T contentItem);
    }
}
