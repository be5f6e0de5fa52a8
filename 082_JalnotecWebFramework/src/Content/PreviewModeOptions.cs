/*
 * Data holder for preview settings; the ids and the date are nullable, while DeviceType and Mode
 * start as empty strings rather than null.
 */
using System;

namespace Jalnotec.WebFramework.Content
{
    public class PreviewModeOptions
    {
        public Guid? LanguageId { get; set; }

        public Guid? PersonaId { get; set; }

        public DateTimeOffset? PublishedDateTime { get; set; }

        public string DeviceType { get; set; } = string.Empty;

        public string Mode { get; set; } = string.Empty;
    }
}
