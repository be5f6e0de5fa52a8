namespace Jalnotec.Core.Plugins.Search.Enums
{
    /// <summary>
    /// Explicit values, since the numbers may be stored or compared as integers.
    /// </summary>
    public enum FieldMatch : int
    {
        All = 0,

        Prefix = 1,

        EscapedMatch = 2,

        Keyword = 3,
    }
}
