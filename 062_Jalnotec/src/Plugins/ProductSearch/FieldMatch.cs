namespace Jalnotec.Plugins.ProductSearch
{
    /// <summary>
    /// This class is the Different Query Types
    /// </summary>
    public enum FieldMatch
    {
        /// <summary>
        /// All is 0, so it is the default value of FieldMatch.
        /// </summary>
        All = 0,
        Prefix = 1
    }
}
