/*
 * Holds the key, language, persona, device and display name used to preview a content item.
 */
using System;
using Jalnotec.Data.Entities;

namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    public class PreviewViewModel
    {
        public int ContentKey { get; set; }

        public Language Language { get; set; }

        public Persona Persona { get; set; }

        public string DeviceType { get; set; }

        public DateTime? PublishedDateTime { get; set; }

        public string DisplayName { get; set; }
        /// <summary>
        /// Setting any published timestamp marks the preview as a rollback.
        /// </summary>
        public bool IsPreviewingRollback => PublishedDateTime != null;
    }
}
