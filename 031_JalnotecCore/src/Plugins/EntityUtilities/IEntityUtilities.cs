using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    /// <summary>
    /// Marks the utilities of one entity type. It is no dependency itself, so each utilities class
    /// registers under its own interface.
    /// </summary>
    public interface IEntityUtilities<T>
        where T : EntityBase
    {
    }
}
