namespace Jalnotec.Core.Interfaces.Data.IncludableQueryable
{
    using System.Linq;

    /// <summary>
    /// A query interface that can include related entities.
    /// </summary>
    /// <typeparam name="TEntity">The underlying element type.</typeparam>
    public interface IIncludableQueryable<TEntity> : IQueryable<TEntity>
    {
        /// <summary>
        /// Gets the query.
        /// </summary>
        IQueryable<TEntity> Queryable { get; }
    }

    /// <summary>
    /// A query whose last include reached TProperty, so ThenInclude can continue from it.
    /// </summary>
    public interface IIncludableQueryable<TEntity, out TProperty> : IIncludableQueryable<TEntity>
    {
    }
}
