/*
 * Marks a property for indexing as a Single keyword field that is not queried.
 */
namespace Jalnotec.Search.Shared.Field.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class NumberAttribute : SearchFieldAttribute
    {
    }
}
