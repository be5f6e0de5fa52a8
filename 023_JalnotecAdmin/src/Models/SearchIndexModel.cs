namespace Jalnotec.Admin.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The admin's search indexes (SearchController.IndexStatus): each index with its current, last and last
    /// successful rebuild job, and the product index's job parameters.
    /// </summary>
    public class SearchIndexCollectionModel
    {
        public IList<SearchIndexModel> Indexes { get; set; }

        public bool IndexExists { get; set; }

        public string Error { get; set; }
    }

    public class SearchIndexModel
    {
        public string DisplayName { get; set; }

        public string IndexType { get; set; }

        public bool AllowPartialRebuild { get; set; }

        public SearchIndexRunModel CurrentRun { get; set; }

        public SearchIndexRunModel LastRun { get; set; }

        public SearchIndexRunModel LastSuccessfulRun { get; set; }

        public Dictionary<string, string> JobParameters { get; set; }
    }

    public class SearchIndexRunModel
    {
        public Guid IntegrationJobId { get; set; }

        public DateTimeOffset? StartedAt { get; set; }

        public DateTimeOffset? CompletedAt { get; set; }

        public string Status { get; set; }

        public bool IsPartialRebuild { get; set; }
    }
}
