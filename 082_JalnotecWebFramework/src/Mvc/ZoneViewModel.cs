/*
 * Carries a zone name, a label, a content item and a SurroundWith string to a view.
 */
using Jalnotec.WebFramework.Content;

namespace Jalnotec.WebFramework.Mvc
{
    public class ZoneViewModel
    {
        public string Zone { get; set; }

        public string Label { get; set; }

        public ContentItemModel ContentItemModel { get; set; }

        public string SurroundWith { get; set; }
    }
}
