/*
 * Log severities from Debug to Fatal, numbered in rising order.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationJobLogType
    {
        Debug = 0,
        Info = 1,
        Warn = 2,
        Error = 3,
        Fatal = 4
    }
}
