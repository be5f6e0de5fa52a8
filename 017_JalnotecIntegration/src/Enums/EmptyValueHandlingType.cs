namespace Jalnotec.Integration.Enums
{
    /// <summary>
    /// Numbers are explicit, and an integer already saved keeps its meaning only if they stay
    /// fixed.
    /// </summary>
    public enum EmptyValueHandlingType
    {
        /// <summary>
        /// If the value is empty then the value will not be set.
        /// </summary>
        Skip = 0,

        /// <summary>
        /// If the value is empty then the value will be set as empty.
        /// </summary>
        Clear = 1,

        /// <summary>
        /// If the value is empty then the value will not be set and the Job will be logged.
        /// </summary>
        Log = 2
    }
}
