/*
 * Base of the field attributes; its Name becomes the indexed field's name.
 */
namespace Jalnotec.Search.Shared.Field.Attributes
{
    using System;

    public abstract class SearchFieldAttribute : Attribute
    {
        public string Name { get; set; }

        public bool Index { get; set; }
    }
}
