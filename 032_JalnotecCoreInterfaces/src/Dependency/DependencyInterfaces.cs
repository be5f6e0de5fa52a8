namespace Jalnotec.Core.Interfaces.Dependency
{
    /// <summary>
    /// Marks a type for registration by the dependency registrar; the interface derived from it
    /// becomes the service type.
    /// </summary>
    public interface IDependency
    {
    }

    /// <summary>
    /// One shared instance for the container's lifetime.
    /// </summary>
    public interface ISingletonLifetime : IDependency
    {
    }

    /// <summary>
    /// A new instance on every resolve.
    /// </summary>
    public interface ITransientLifetime : IDependency
    {
    }

    /// <summary>
    /// Several implementations stand side by side, each registered under its type name.
    /// </summary>
    public interface IMultiInstanceDependency : IDependency
    {
    }

    /// <summary>
    /// May be implemented by the extensions assembly.
    /// </summary>
    public interface IExtension : IDependency
    {
    }

    /// <summary>
    /// Registered with interface interception.
    /// </summary>
    public interface IInterceptable : IDependency
    {
    }
}
