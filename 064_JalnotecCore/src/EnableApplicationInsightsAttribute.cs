/*
 * Assembly-level attribute whose constructor overwrites the shared Application Insights connection
 * string whenever an instance of the attribute is created.
 */
using System;

namespace Jalnotec.Core
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class EnableApplicationInsightsAttribute : Attribute
    {
        public EnableApplicationInsightsAttribute(string connectionString)
        {
            ApplicationInsights.ConnectionString = connectionString;
        }
    }
}
