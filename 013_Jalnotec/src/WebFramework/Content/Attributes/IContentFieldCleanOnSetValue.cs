namespace Jalnotec.WebFramework.Content.Attributes
{
    /// <summary>
    /// Defines an interface for content field that wants to clean value on set
    /// </summary>
    /// <typeparam name="T">Type of content field value</typeparam>
    public interface IContentFieldCleanOnSetValue<T>
    {
        /// <summary>
        /// Cleans the value for set.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>Cleaned value</returns>
        T CleanSetValue(T value);
    }
}
