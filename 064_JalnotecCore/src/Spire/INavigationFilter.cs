/*
 * Declares a multi-instance navigation filter that maps a parameter object to a filter result.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Spire
{
    public interface INavigationFilter : IMultiInstanceDependency, IDependency, IExtension
    {
        NavigationFilterResult Apply(NavigationFilterParameter parameter);
    }
}
