/*
 * Categories for version history entries, numbered 0 to 6 explicitly.
 */
namespace Jalnotec.Data.Entities
{
    public enum VersionHistoryType
    {
        Core = 0,
        Web = 1,
        Extensions = 2,
        Themes = 3,
        Database = 4,
        Application = 5,
        Install = 6,
    }
}
