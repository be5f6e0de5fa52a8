/*
 * Marks a controller class so BaseController leaves the thread culture unchanged during
 * initialization.
 */
using System;

namespace Jalnotec.WebFramework.Mvc
{
    [AttributeUsage(AttributeTargets.Class)]
    public class IgnoresContextLanguageForThreadsCultureAttribute : Attribute
    {
        public IgnoresContextLanguageForThreadsCultureAttribute()
        {
        }
    }
}
