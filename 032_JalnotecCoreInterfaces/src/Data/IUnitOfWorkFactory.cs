/*
 * Hands callers an IUnitOfWork through GetUnitOfWork; the factory itself is marked
 * ISingletonLifetime.
 */
namespace Jalnotec.Core.Interfaces.Data
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IUnitOfWorkFactory : ISingletonLifetime
    {
        IUnitOfWork GetUnitOfWork();
    }
}
