namespace Jalnotec.Data.Interfaces
{
    using System.Linq;

    /// <summary>
    /// Untyped archive filter, for callers that hold only the entity type and a non-generic query.
    /// </summary>
    public interface IArchivable
    {
        IQueryable ApplyArchived(IQueryable query, bool isArchived);
    }
}
