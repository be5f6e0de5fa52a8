/*
 * Carries the state for converting one classic node: the node and its content item, the full
 * lookup lists, and two collections. The converters pass both collections on by reference to every
 * variant and widget parameter.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Pages
{
    using global::Jalnotec.ContentAdmin.Models.Shell;
    using global::Jalnotec.Data.Entities;
    using global::Jalnotec.Spire.Models;

    public class PageConvertParameter: ContentModelConvertParameter
    {
        public ContentTreeNodeModel ClassicNode { get; set; }

        public IList<ContentTreeNodeModel> AllClassicNodes { get; set; }

        public IList<ContentItem> AllContentItems { get; set; }

        public Guid WebsiteId { get; set; }

        /// <summary>
        /// Keyed by classic content key. Values are node, page or widget ids, depending on which
        /// step registered the key, and Add throws on a duplicate.
        /// </summary>
        public Dictionary<int, Guid> ContentKeyToIdMap { get; set; }

        /// <summary>
        /// Grows as layout pages are converted, and is searched by node id to set LayoutPageId.
        /// </summary>
        public List<PageModel> LayoutPageModels { get; set; }
    }
}
