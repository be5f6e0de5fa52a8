/*
 * Carries an experiment id, the included allocation, variant allocations as one string, variant
 * names and a click-tracking flag.
 */
namespace Jalnotec.ContentAdmin.Models.Experiments
{
    using System;
    using System.Collections.Generic;

    public class SetAudienceViewModel
    {
        public Guid Id { get; set; }

        public int IncludedAllocation { get; set; }

        public string VariantAllocations { get; set; }

        public List<string> VariantNames { get; set; }

        public bool UsesClickTracking { get; set; }
    }
}
