/*
 * Attribute carrying a page type. The constructor throws ArgumentException unless the type is
 * AbstractPage or derives from it, so FallbackType always names a page type.
 */
using System;

using Jalnotec.WebFramework.Content;

namespace Jalnotec.WebFramework.Routing
{
    public class FallbackPageAttribute : Attribute
    {
        public FallbackPageAttribute(Type type)
        {
            if (!typeof(AbstractPage).IsAssignableFrom(type))
            {
                throw new ArgumentException("The type '" + type.Name + "' was not an AbstractPage and cannot be used as a FallbackPage");
            }

            this.FallbackType = type;
        }

        public Type FallbackType { get; }
    }
}
