/*
 * Generic base that implements IEntityUtilities for entity types; its protected unit of work stays
 * null until a subclass assigns it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public class EntityUtilities<T> : IEntityUtilities<T>
        where T : EntityBase
    {
        protected IUnitOfWork UnitOfWork { get; set; }
    }
}
