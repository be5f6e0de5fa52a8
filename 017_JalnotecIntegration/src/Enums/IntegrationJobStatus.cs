/*
 * Lifecycle states of an integration job, from queued through in progress to final outcomes and
 * cancellation.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationJobStatus
    {
        Queued = 0,
        InProgress = 1,
        Success = 2,
        CompletedWithErrors = 3,
        CompletedWithWarnings = 4,
        Failure = 5,
        Canceled = 6,
        CancelRequested = 7
    }
}
