/*
 * Property attribute that stores one entity type in EntityType for code that reads the attribute.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property)]
    public class LookupDropdownValues : Attribute
    {
        public LookupDropdownValues(Type entityType)
        {
            this.EntityType = entityType;
        }

        public Type EntityType { get; set; }
    }
}
