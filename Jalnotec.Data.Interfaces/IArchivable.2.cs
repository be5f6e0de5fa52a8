namespace Jalnotec.Data.Interfaces
{
    using System;
    using System.Linq.Expressions;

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
