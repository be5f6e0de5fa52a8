namespace Jalnotec.Data.Entities
{
    /// <summary>
    /// Where a theme is loaded from; values are kept as numbers.
    /// </summary>
    public enum ThemeType
    {
        SQL = 0,
        Git = 1,
        SystemResource = 2,
        FileSystem = 3,
    }
}
