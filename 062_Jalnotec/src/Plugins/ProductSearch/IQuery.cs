namespace Jalnotec.Plugins.ProductSearch
{
    /// <summary>
    /// This class is the abstraction for queries that are passed through the search.
    /// </summary>
    public interface IQuery
    {
        /// <summary>
        /// Query is typed as object, so its shape is agreed with whatever search consumes it.
        /// </summary>
        object Query { get; set; }
        bool Not { get; set; }
    }
}
