namespace Jalnotec.Data.Interfaces
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// Untyped archive filter, for callers that hold only the entity type and a non-generic query.
    /// </summary>
    public interface IArchivable
    {
        IQueryable ApplyArchived(IQueryable query, bool isArchived);
    }

    /// <summary>
    /// An entity that is archived and restored in place rather than deleted.
    /// </summary>
    public interface IArchivable<T>
    {
        void Archive();

        /// <summary>
        /// Where clause selecting the archived entities; it is also applied to database queries.
        /// </summary>
        Expression<Func<T, bool>> Archived();

        void Restore();
    }
}
