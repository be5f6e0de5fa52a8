namespace Jalnotec.Admin.ElasticSearchLogs
{
    /// <summary>
    /// A log entry read from the log index, keyed by its document id.
    /// </summary>
    public abstract class ElasticSearchLog
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// The program's log entry; Source tells which part of the program wrote it.
    /// </summary>
    public class ApplicationEsLog : ElasticSearchLog
    {
        public string Source { get; set; }
    }

    /// <summary>
    /// An integration job's log entry.
    /// </summary>
    public class IntegrationJobEsLog : ElasticSearchLog
    {
    }
}
