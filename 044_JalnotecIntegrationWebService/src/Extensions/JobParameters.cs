namespace Jalnotec.Integration.WebService.Extensions
{
    /// <summary>
    /// The names of the job definition parameters that the postprocessors and their pipes read
    /// (matched ignoring case).
    /// </summary>
    public static class JobParameters
    {
        public const string LookBackHours = "LookBackHours";

        public const string IgnoreJobs = "IgnoreJobs";

        public const string ClientName = "ClientName";

        public const string Environment = "Environment";

        public const string BaseUrl = "BaseUrl";
    }
}
