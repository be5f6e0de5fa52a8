/*
 * Describes one asset by its id, alt text, medium and large URLs, and an external flag.
 */
namespace Jalnotec.Integration.JalteNo.Models
{
    using System;

    public class PimAsset
    {
        public Guid Id { get; set; }

        public string AltText { get; set; }

        public string UrlMedium { get; set; }

        public string UrlLarge { get; set; }

        public bool IsExternal { get; set; }
    }
}
