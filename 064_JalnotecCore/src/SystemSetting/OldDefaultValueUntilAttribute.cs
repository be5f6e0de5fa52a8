/*
 * Property attribute that stores a former default value and a string giving when it stopped
 * applying; neither can be changed after construction.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property)]
    public class OldDefaultValueUntilAttribute : Attribute
    {
        public OldDefaultValueUntilAttribute(object defaultValue, string wasValidUntil)
        {
            this.DefaultValue = defaultValue;

            this.WasValidUntil = wasValidUntil;
        }

        public object DefaultValue { get; }

        public string WasValidUntil { get; }
    }
}
