namespace Jalnotec.PunchOut.Enums
{
    /// <summary>
    /// The types for Punch Out order request messages.
    /// </summary>
    public enum PunchOutOrderRequestMessageType
    {
        /// <summary>
        /// Debug level log.
        /// </summary>
        Debug,
        /// <summary>
        /// Informational log.
        /// </summary>
        Info,
        /// <summary>
        /// Warning log.
        /// </summary>
        Warn,
        /// <summary>
        /// Error log.
        /// </summary>
        Error,
        /// <summary>
        /// Fatal log.
        /// </summary>
        Fatal
    }
}
