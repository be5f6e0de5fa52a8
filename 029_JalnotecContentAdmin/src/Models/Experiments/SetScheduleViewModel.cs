/*
 * Holds an experiment's schedule form: optional start and end dates, each with a separate UTC
 * value, a visitor count, the end condition and the content key.
 */
namespace Jalnotec.ContentAdmin.Models.Experiments
{
    using System;
    using System.ComponentModel;
    using Jalnotec.Data.Entities;

    public class SetScheduleViewModel
    {
        public Guid Id { get; set; }

        /// <summary>
        /// The label tells users that leaving this date blank starts the experiment immediately.
        /// </summary>
        [DisplayName("Set future start date or leave blank to start the experiment immediately")]
        public DateTimeOffset? StartOn { get; set; }

        public DateTimeOffset? UtcStartOn { get; set; }

        [DisplayName("End date")]
        public DateTimeOffset? EndOn { get; set; }

        public DateTimeOffset? UtcEndOn { get; set; }

        [DisplayName("Number of visitors")]
        public int? NumberOfParticipants { get; set; }

        public Experiment.EndConditionType EndCondition { get; set; }

        public int ContentKey { get; set; }
    }
}
