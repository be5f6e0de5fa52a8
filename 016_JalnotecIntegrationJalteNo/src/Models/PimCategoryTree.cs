/*
 * A node of the PIM category tree with its display, page metadata and image data for one website.
 */
using System;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimCategoryTree
    {
        public Guid Id { get; set; }

        /// <summary>
        /// A null ParentId means the node has no parent.
        /// </summary>
        public Guid? ParentId { get; set; }

        public Guid WebsiteId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string UrlSegment { get; set; }

        public DateTimeOffset ActivateOn { get; set; }

        /// <summary>
        /// Nullable, unlike ActivateOn, which always holds a value.
        /// </summary>
        public DateTimeOffset? DeactivateOn { get; set; }

        public int DisplaySequence { get; set; }

        public bool ExcludedFromDynamicRecommendations { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string OpenGraphTitle { get; set; }

        public string OpenGraphUrl { get; set; }

        public string PageTitle { get; set; }

        public PimAsset SmallImageAsset { get; set; }

        public PimAsset LargeImageAsset { get; set; }

        public PimAsset OpenGraphImage { get; set; }

        /// <summary>
        /// Links the node to its taxonomy, whose Id can be passed to GetPimCategoryTaxonomies.
        /// </summary>
        public PimCategoryTaxonomy CategoryTaxonomy { get; set; }
    }
}
