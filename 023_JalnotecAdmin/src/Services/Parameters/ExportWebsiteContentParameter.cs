/*
 * Input for ExportContent: the website id and whether only published content is exported.
 */
using System;

namespace Jalnotec.Admin.Services.Parameters
{
    public class ExportWebsiteContentParameter
    {
        public Guid WebsiteId { get; set; }

        public bool OnlyPublishedContent { get; set; }
    }
}
