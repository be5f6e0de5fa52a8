/*
 * Identifies a content item, and the language, persona and device context to compare it in, with
 * an optional published date.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;
    using Jalnotec.Data.Entities;

    public class CompareViewModel
    {
        public int ContentKey { get; set; }

        public Language Language { get; set; }

        public Persona Persona { get; set; }

        public string DeviceType { get; set; }

        public DateTimeOffset? PublishedDateTime { get; set; }

        public string DisplayName { get; set; }

        public bool IsMobileApp { get; set; }

        /// <summary>
        /// This is true only when a published date is set; a null date means no rollback is being
        /// compared.
        /// </summary>
        public bool IsComparingRollback => this.PublishedDateTime.HasValue;
    }
}
