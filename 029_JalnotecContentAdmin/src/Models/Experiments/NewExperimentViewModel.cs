/*
 * Collects a new experiment's content key, name, description, goal and metric, and builds dropdown
 * options from the goal and metric enums. Each option property calls the private helper again on
 * every read, turning enum values into select items. An item's text comes from a Description
 * attribute when the member has one, and otherwise from the member name split at camel-case
 * boundaries.
 */
namespace Jalnotec.ContentAdmin.Models.Experiments
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;
    using System.Web.Mvc;
    using Jalnotec.Data.Entities;

    public class NewExperimentViewModel
    {
        [Required]
        public int ContentKey { get; set; }

        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        [MaxLength(1024)]
        public string Description { get; set; }

        public Experiment.GoalType Goal { get; set; }

        public Experiment.MetricType Metric { get; set; }

        public IEnumerable<SelectListItem> GoalOptions => this.GetSelectListOptionsFromEnum<Experiment.GoalType>();

        /// <summary>
        /// Metric options are limited to the metrics the experiment entity returns for each goal.
        /// </summary>
        public IEnumerable<SelectListItem> ImproveSalesMeasureOptions =>
            this.GetSelectListOptionsFromEnum(Experiment.GetMetricsForGoal(Experiment.GoalType.ImproveSales));

        public IEnumerable<SelectListItem> IncreaseEngagementMeasureOptions =>
            this.GetSelectListOptionsFromEnum(Experiment.GetMetricsForGoal(Experiment.GoalType.IncreaseEngagement));

        private IEnumerable<SelectListItem> GetSelectListOptionsFromEnum<T>(T[] validOptions = null) where T : struct
        {
            // No value named None is ever offered as an option.
            var excludedOptions = new[] { "None" };
            var options = new Dictionary<string, string>();
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                var name = value.ToString();
                if (excludedOptions.Contains(name))
                {
                    continue;
                }

                // A null filter admits every value; otherwise only listed values pass.
                if (validOptions != null && !validOptions.Contains(value))
                {
                    continue;
                }

                // Split camel-case text is the fallback label, and a Description attribute on the
                // enum member replaces it.
                options[name] = name.SplitCamelCase();
                var description = value.GetType().GetMember(name).First().GetCustomAttribute<DescriptionAttribute>();
                if (description != null)
                {
                    options[name] = description.Description;
                }
            }

            // Each option's value is the enum member name, and its text is the label built above.
            return options.Select(o => new SelectListItem { Text = o.Value, Value = o.Key }).ToList();
        }
    }
}
