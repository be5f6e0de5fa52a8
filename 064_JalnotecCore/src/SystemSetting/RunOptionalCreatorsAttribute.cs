/*
 * Property attribute that carries one string, ValueForExecution, set by a named argument.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RunOptionalCreatorsAttribute : Attribute
    {
        public string ValueForExecution { get; set; }
    }
}
