/*
 * Only three values exist: Active 0, Archived 1 and Both 2. Each later member is an alias sharing
 * one of those values.
 */
namespace Jalnotec.Core.Interfaces.EnumTypes
{
    public enum ArchiveFilter
    {
        Active = 0,
        Archived = 1,
        Both = 2,
        OnlyArchived = Archived,
        All = Both,
        ArchivedOnly = Archived,
        Only = Archived,
        IncludeArchived = Both,
        Include = Both
    }
}
