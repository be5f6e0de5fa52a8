/*
 * Marker attribute with no data, applicable only to classes.
 */
using System;

namespace Jalnotec.Integration.WebService.Interfaces
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ReportPostproccessorAttribute : Attribute
    {
        public ReportPostproccessorAttribute()
        {
        }
    }
}
