/*
 * Property-only marker attribute with no data.
 */
using System;

namespace Jalnotec.Core.Interfaces.Localization
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AllowTranslationAttribute : Attribute
    {
        public AllowTranslationAttribute()
        {
        }
    }
}
