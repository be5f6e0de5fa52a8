/*
 * Holds one process-wide Application Insights connection string, read from app settings when the
 * type initializes and replaceable through its setter.
 */
using Jalnotec.Common.Providers;

namespace Jalnotec.Core
{
    public sealed class ApplicationInsights
    {
        public ApplicationInsights()
        {
        }

        public static string ConnectionString { get; set; } = AppSettingProvider.Current["APPLICATIONINSIGHTS_CONNECTION_STRING"];
    }
}
