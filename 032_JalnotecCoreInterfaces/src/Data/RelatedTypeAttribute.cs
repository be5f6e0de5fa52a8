/*
 * Attribute that carries one settable Type; it has no AttributeUsage, so any target may use it.
 */
using System;

namespace Jalnotec.Core.Interfaces.Data
{
    public class RelatedTypeAttribute : Attribute
    {
        public RelatedTypeAttribute(Type relatedType)
        {
            RelatedType = relatedType;
        }

        public Type RelatedType { get; set; }
    }
}
