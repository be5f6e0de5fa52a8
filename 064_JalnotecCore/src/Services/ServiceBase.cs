/*
 * Abstract base that keeps the unit-of-work factory passed to its constructor, so derived services
 * can open units of work.
 */
namespace Jalnotec.Core.Services
{
    using Jalnotec.Core.Interfaces.Data;

    public abstract class ServiceBase
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        protected ServiceBase(
            IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }
    }
}
