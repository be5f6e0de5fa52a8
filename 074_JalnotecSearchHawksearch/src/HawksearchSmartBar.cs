/*
 * Switches for Hawksearch ranking features on a request, such as boosts, visibility rules and item
 * pinning, plus an optional preview date.
 */
using System;

namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchSmartBar
    {
        public bool BoostAndBury { get; set; }

        public bool VisibilityRules { get; set; }

        public bool PersonalizedBoost { get; set; }

        public bool PopularityBoost { get; set; }

        public bool ItemPin { get; set; }

        public bool PopularitySalesBoost { get; set; }

        public bool PopularityAdd2CartBoost { get; set; }

        public bool PopularityLandingPageBoost { get; set; }

        public DateTime? PreviewDate { get; set; }
    }
}
