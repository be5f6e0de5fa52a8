/*
 * Marker attribute for properties; it has no members, so only its presence can be tested.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class LinkedFieldAttribute : Attribute
    {        
    }
}
