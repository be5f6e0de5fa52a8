namespace Jalnotec.WebFramework.Content.Filters
{
    /// <summary>
    /// Selects which filter implementation Build creates.
    /// </summary>
    public enum Filter
    {
        BaseFilter,
        AuthorizeFilter,
        PunchoutFilter
    }
}
