namespace Jalnotec.Integration.Enums
{
    /// <summary>
    /// This enum specifies how a lookup should handle a 'Lookup' field type. This field type does a database lookup based on the import file.
    /// </summary>
    public enum LookupErrorHandlingType
    {
        /// <summary>
        /// Warning is a bit more pedantic than 'Log', but still won't stop the Job if a lookup fails. Use 'Warning' if it would likely indicate a problem with the Job if a lookup failed.<br/>
        /// If the lookup failed then the job will be logged as a warning. If the job completes it will set the job status to the value of the enum 'WarningJobStatus'. The user can set that value to stop the job.
        /// </summary>
        Warning = 0,

        /// <summary>
        /// If the lookup failed then the job will be logged as an error and the job will stop.
        /// </summary>
        Error = 1,

        /// <summary>
        /// If the lookup failed it won't be logged but the job will continue.
        /// </summary>
        Ignore = 2
    }
}
