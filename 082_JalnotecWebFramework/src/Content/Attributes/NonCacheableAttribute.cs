/*
 * Marker attribute for classes; it has no members, so only its presence can be tested.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NonCacheableAttribute : Attribute
    {
    }
}
