/*
 * Inputs for exporting a website's content, optionally only published content.
 */
namespace Jalnotec.Spire.Services.Parameters
{
    using System;

    public class ExportWebsiteContentParameter
    {
        public Guid WebsiteId { get; set; }

        public bool OnlyPublishedContent { get; set; }
    }
}
