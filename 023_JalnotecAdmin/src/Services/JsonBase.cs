namespace Jalnotec.Admin.Services
{
    /// <summary>
    /// Base of the definitions that are kept as JSON (see IEntityDefinitionRepository).
    /// </summary>
    public abstract class JsonBase
    {
        /// <summary>
        /// The name the definition is stored and found under, e.g. "Product".
        /// </summary>
        public string Name { get; set; } = string.Empty;
    }
}
