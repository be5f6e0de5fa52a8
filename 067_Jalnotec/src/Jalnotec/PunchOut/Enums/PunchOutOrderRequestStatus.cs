/*
 * Four order request states, numbered 0 to 3 implicitly by declaration order.
 */
namespace Jalnotec.Punchout.Enums
{
    public enum PunchOutOrderRequestStatus
    {
        Completed,
        CompletedWithWarnings,
        Failed,
        Resubmitted
    }
}
