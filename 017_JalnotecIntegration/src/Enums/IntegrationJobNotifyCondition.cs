/*
 * Which job outcome triggers a notification: any completion, success, or failure.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationJobNotifyCondition
    {
        Completion = 0,
        Success = 1,
        Failure = 2
    }
}
