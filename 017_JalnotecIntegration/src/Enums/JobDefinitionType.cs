/*
 * Kinds of work a job definition performs, numbered zero to five.
 */
namespace Jalnotec.Integration.Enums
{
    public enum JobDefinitionType
    {
        Refresh = 0,
        Submit = 1,
        Execution = 2,
        Import = 3,
        Export = 4,
        Report = 5
    }
}
