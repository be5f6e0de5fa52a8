/*
 * Exception type with only a message constructor; callers tell it apart by its type.
 */
using System;

namespace Jalnotec.Core.Exceptions
{
    [Serializable]
    public class ContentVariantNotFoundException : Exception
    {
        public ContentVariantNotFoundException(string message) : base(message) { }
    }
}
