namespace Jalnotec.Search.Shared.Field.Attributes
{
    using System;

    /// <summary>
    /// Marks a property as a keyword field that can also be the primary key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class KeywordAttribute : SearchFieldAttribute
    {
        /// <summary>
        /// Gets or sets a value indicating whether primary key.
        /// </summary>
        public bool IsPrimaryKey { get; set; }
        /// <summary>
        /// Copied into the field's PartialQuery.
        /// </summary>
        public string PartialQueryType { get; set; }
    }
}
