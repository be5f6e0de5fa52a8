namespace Jalnotec.Admin.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A search index on the admin's indexing screen: its current, last and last successful rebuild
    /// (written from SearchController, which fills it).
    /// </summary>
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

    /// <summary>One rebuild: the integration job that runs it.</summary>
    public class SearchIndexRunModel
    {
        public Guid IntegrationJobId { get; set; }

        public DateTimeOffset? StartedAt { get; set; }

        public DateTimeOffset? CompletedAt { get; set; }

        public string Status { get; set; }

        public bool IsPartialRebuild { get; set; }
    }

    /// <summary>The indexes, and whether the search provider has a product index (or its error).</summary>
    public class SearchIndexCollectionModel
    {
        public IList<SearchIndexModel> Indexes { get; set; }

        public bool IndexExists { get; set; }

        public string Error { get; set; }
    }
}
