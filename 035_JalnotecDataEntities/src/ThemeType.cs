/*
 * Theme kinds with explicit values 0 to 8, so each member's number stays fixed if members are
 * reordered.
 */
namespace Jalnotec.Data.Entities
{
    public enum ThemeType
    {
        SQL = 0,
        Git = 1,
        SystemResource = 2,
        FileSystem = 3,
        DatabaseFromFiles = 4,
        DatabaseFromResources = 5,
        Admin = 6,
        Theme = 7,
        Override = 8,
    }
}
