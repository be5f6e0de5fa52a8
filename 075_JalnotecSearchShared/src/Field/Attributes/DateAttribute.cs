/*
 * Marks a property for indexing as a Datetime keyword field.
 */
namespace Jalnotec.Search.Shared.Field.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class DateAttribute : SearchFieldAttribute
    {
    }
}
