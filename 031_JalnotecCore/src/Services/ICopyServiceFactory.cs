/*
 * Singleton factory that hands out the copy service for an entity type. T must derive from
 * EntityBase, so EntityBase must meet ICopyService's IBusinessObject constraint.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.CopyServices;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Services
{
    public interface ICopyServiceFactory : ISingletonLifetime
    {
        ICopyService<T> GetCopyService<T>() where T : EntityBase;
    }
}
