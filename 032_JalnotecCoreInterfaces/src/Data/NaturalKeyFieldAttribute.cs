/*
 * Property-only marker for natural-key members; Order defaults to 0 when unset.
 */
using System;

namespace Jalnotec.Core.Interfaces.Data
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NaturalKeyFieldAttribute : Attribute
    {
        public int Order { get; set; }

        public NaturalKeyFieldAttribute()
        {
        }
    }
}
