/*
 * Input for ImportContent: the serialized content, the target website id and an integration job
 * used for logging.
 */
using System;

using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services.Parameters
{
    public class ImportWebsiteContentParameter
    {
        public string SerializedContent { get; set; }

        public Guid WebsiteId { get; set; }

        public IntegrationJob JobForLogging { get; set; }
    }
}
