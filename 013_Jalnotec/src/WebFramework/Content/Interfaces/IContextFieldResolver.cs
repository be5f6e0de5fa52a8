/*
 * Takes a field model and a value of any type and returns a field model.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContextFieldResolver : IDependency
    {
        ContentItemFieldModel ResolveAndSetField<T>(ContentItemFieldModel contentItemFieldModel, T value);
    }
}
