/*
 * Maps a content experiment on a website: the original content key, up to three variant keys with
 * allocations and click selectors, the end condition, the status and the participants. Enum values
 * are stored as their names in string columns, so Metric, EndCondition and Status start as 'None',
 * 'NumberOfParticipants' and 'Draft'. The static helpers map between goals and metrics through two
 * fixed arrays.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;

    [Table(nameof(Experiment))]
    public class Experiment : EntityBase
    {
        public enum EndConditionType
        {
            EndDate,
            NumberOfParticipants,
            Either
        }

        public enum GoalType
        {
            None,
            ImproveSales,
            IncreaseEngagement
        }

        public enum MetricType
        {
            None,
            ConversionRate,
            RevenuePerOrder,
            LinesPerOrder,
            ClickTracking,
            BounceRate,
            SourceOfAddToCart
        }

        public enum StatusType
        {
            Draft,
            Scheduled,
            Running,
            Ending,
            Completed,

            // The status the content tree leaves out (029).
            Stale,

            // A running experiment on hold (082's ExperimentManager).
            Paused
        }

        /// <summary>
        /// Each metric appears in at most one array, which lets GetGoalForMetric return a single
        /// goal; SourceOfAddToCart and None appear in neither.
        /// </summary>
        private static readonly MetricType[] ImproveSalesMetrics =
            {
                MetricType.ConversionRate,
                MetricType.RevenuePerOrder,
                MetricType.LinesPerOrder
            };

        private static readonly MetricType[] IncreaseEngagementMetrics =
            {
                MetricType.BounceRate,
                MetricType.ClickTracking
            };

        /// <summary>
        /// Plain Required rejects the empty default, so Name must be set before validation passes;
        /// it comes second in the natural key, after WebsiteId.
        /// </summary>
        [Required]
        [StringLength(100)]
        [NaturalKeyField(Order = 1)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Description { get; set; } = string.Empty;

        public virtual int OriginalContentKey { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Metric { get; set; } = MetricType.None.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string EndCondition { get; set; } = EndConditionType.NumberOfParticipants.ToString();

        /// <summary>
        /// Defaults to 1000, which pairs with the default end condition of NumberOfParticipants.
        /// </summary>
        public virtual int NumberOfParticipants { get; set; } = 1000;

        public virtual DateTimeOffset? StartOn { get; set; }

        public virtual DateTimeOffset? EndOn { get; set; }

        public virtual DateTimeOffset? StartedOn { get; set; }

        public virtual DateTimeOffset? CompletedOn { get; set; }

        /// <summary>
        /// IsPaused is a flag separate from the Paused status value, and nothing in this class
        /// keeps the two in step.
        /// </summary>
        public virtual bool IsPaused { get; set; }

        /// <summary>
        /// IncludedAllocation starts at 100, while the four per-arm allocations start at 0 until
        /// they are assigned.
        /// </summary>
        public virtual int IncludedAllocation { get; set; } = 100;

        public virtual int OriginalAllocation { get; set; }

        public virtual int Variant1Allocation { get; set; }

        public virtual int Variant2Allocation { get; set; }

        public virtual int Variant3Allocation { get; set; }

        public virtual string OriginalClickTrackingSelector { get; set; } = string.Empty;

        public virtual string Variant1ClickTrackingSelector { get; set; } = string.Empty;

        public virtual string Variant2ClickTrackingSelector { get; set; } = string.Empty;

        public virtual string Variant3ClickTrackingSelector { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Status { get; set; } = StatusType.Draft.ToString();

        public virtual int? Variant1ContentKey { get; set; }

        public virtual int? Variant2ContentKey { get; set; }

        public virtual int? Variant3ContentKey { get; set; }

        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        public virtual Website Website { get; set; }

        public virtual ICollection<ExperimentParticipant> Participants { get; set; } = new HashSet<ExperimentParticipant>();

        /// <summary>
        /// ImproveSales gives ConversionRate, RevenuePerOrder and LinesPerOrder, and
        /// IncreaseEngagement gives BounceRate and ClickTracking. None or any unlisted value gives
        /// a new empty array. The two listed cases return the shared static array itself, so
        /// callers must not change its elements.
        /// </summary>
        public static MetricType[] GetMetricsForGoal(GoalType goal)
        {
            var result = new MetricType[] { };

            switch (goal)
            {
                case GoalType.ImproveSales:
                    result = ImproveSalesMetrics;
                    break;
                case GoalType.IncreaseEngagement:
                    result = IncreaseEngagementMetrics;
                    break;
                case GoalType.None:
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Checks ImproveSalesMetrics first, then IncreaseEngagementMetrics. RevenuePerOrder
        /// returns ImproveSales, ClickTracking returns IncreaseEngagement, and SourceOfAddToCart or
        /// None returns None.
        /// </summary>
        public static GoalType GetGoalForMetric(MetricType metric)
        {
            if (ImproveSalesMetrics.Contains(metric))
            {
                return GoalType.ImproveSales;
            }

            if (IncreaseEngagementMetrics.Contains(metric))
            {
                return GoalType.IncreaseEngagement;
            }

            return GoalType.None;
        }
    }
}
