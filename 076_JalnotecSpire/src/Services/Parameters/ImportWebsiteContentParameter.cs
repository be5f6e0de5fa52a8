/*
 * Inputs for importing serialized content into a website, plus a job for logging.
 */
namespace Jalnotec.Spire.Services.Parameters
{
    using System;

    using Jalnotec.Data.Entities;

    public class ImportWebsiteContentParameter
    {
        public string SerializedContent { get; set; }

        public Guid WebsiteId { get; set; }

        public IntegrationJob JobForLogging { get; set; }
    }
}
