using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Mvc
{
    /// <summary>
    /// Singleton-lifetime dependency that returns a view string for a given name.
    /// </summary>
    public interface IPdfViewProvider : ISingletonLifetime, IDependency
    {
        string GetView(string name);
    }
}
