/*
 * Exception carrying only a caller-supplied message, which it passes unchanged to the base
 * Exception.
 */
using System;

namespace Jalnotec.Core.Exceptions
{
    public class ContentVariantNotFoundException : Exception
    {
        public ContentVariantNotFoundException(string message) : base(message) { }
    }
}
