/*
 * Dependency contract that sets a typed value on a content field model and returns a field model.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContextFieldResolver : IDependency
    {
        ContentItemFieldModel ResolveAndSetField<T>(ContentItemFieldModel contentItemFieldModel, T value);
    }
}
