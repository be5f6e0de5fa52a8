/*
 * Marker attribute for properties and fields; it has no members, so only its presence can be
 * tested.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SharedFieldAttribute : Attribute
    {
    }
}
