namespace Jalnotec.Plugins.ProductSearch
{
    /// <summary>
    /// This class is the types of Operations
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// And is 0, so it is the default value of Operation.
        /// </summary>
        And = 0, Or = 1
    }
}
