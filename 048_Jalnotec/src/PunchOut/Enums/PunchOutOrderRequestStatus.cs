namespace Jalnotec.PunchOut.Enums
{
    /// <summary>
    /// The statuses of Punch Out order requests.
    /// </summary>
    public enum PunchOutOrderRequestStatus
    {
        /// <summary>
        /// Completed.
        /// </summary>
        Completed,
        /// <summary>
        /// Completed with warnings.
        /// </summary>
        CompletedWithWarnings,
        /// <summary>
        /// Failed.
        /// </summary>
        Failed,
        /// <summary>
        /// Resubmitted.
        /// </summary>
        Resubmitted
    }
}
