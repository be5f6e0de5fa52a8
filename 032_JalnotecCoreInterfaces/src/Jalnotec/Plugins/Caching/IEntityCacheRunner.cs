/*
 * Yields entity DTOs through GetList. Because TDto is covariant, a runner for derived DTOs can
 * stand in for a runner of a base DTO type.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.Caching
{
    public interface IEntityCacheRunner<out TDto> : ITransientLifetime
        where TDto : IEntityDto
    {
        IEnumerable<TDto> GetList();
    }
}
