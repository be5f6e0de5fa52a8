namespace Jalnotec.Search.Shared.Field.Property.Types
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;

    /// <summary>
    /// Suggests the submerssion of the properties into an object.
    /// </summary>
    public class ObjectProperty : IProperty
    {
        /// <summary>
        /// The nested property values that this object groups.
        /// </summary>
        public Properties Properties { get; set; }
    }
}
