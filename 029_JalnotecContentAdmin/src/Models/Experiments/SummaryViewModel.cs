/*
 * Summarizes an experiment for display: its name and description, its goal and metric as text,
 * allocations for the included share, the original and three named variants, and its end
 * condition, end date and participant count.
 */
namespace Jalnotec.ContentAdmin.Models.Experiments
{
    using System;
    using System.ComponentModel;
    using Jalnotec.Data.Entities;

    public class SummaryViewModel
    {
        public Guid ExperimentId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Goal { get; set; }

        public string Metric { get; set; }

        public int IncludedAllocation { get; set; }

        public int OriginalAllocation { get; set; }

        public int Variant1Allocation { get; set; }

        public int Variant2Allocation { get; set; }

        public int Variant3Allocation { get; set; }

        public string Variant1Name { get; set; }

        public string Variant2Name { get; set; }

        public string Variant3Name { get; set; }

        /// <summary>
        /// The start and end dates are stored as nullable doubles rather than date types.
        /// </summary>
        [DisplayName("Start date")]
        public double? StartOn { get; set; }

        [DisplayName("Ends on")]
        public double? EndOn { get; set; }

        public int? NumberOfParticipants { get; set; }

        public Experiment.EndConditionType EndCondition { get; set; }
    }
}
