/*
 * Describes one criteria type to clients: its key name, display text, which inputs it requires, an
 * optional lookup object with a parameter index, and a description of each parameter with its
 * possible values and allowed comparison operators.
 */
namespace Jalnotec.Core.ApplicationDictionary
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Jalnotec.Core.Services;

    public class CriteriaTypeDto
    {
        /// <summary>
        /// [Key] marks Name as the identifying property for data-annotation consumers.
        /// </summary>
        [Key]
        public string Name { get; set; }

        public string LookupObject { get; set; }

        public int LookupObjectParameterIndex { get; set; }

        public string DisplayName { get; set; }

        public bool RequiresCriteriaObject { get; set; }

        public bool RequiresCriteriaProperty { get; set; }

        public bool RequiresCriteriaValue { get; set; }

        public string CriteriaValueLabel { get; set; }

        public bool RequiresValueType { get; set; }

        public bool RequiresGeocode { get; set; }

        public ICollection<ParameterDescriptionDto> ParameterDescriptions { get; set; }

        /// <summary>
        /// Nested type describing one parameter; PossibleValues holds EnumModel items and ValueType
        /// is a type name as a string.
        /// </summary>
        public class ParameterDescriptionDto
        {
            public string Name { get; set; }

            public ICollection<EnumModel> PossibleValues { get; set; }

            public string Label { get; set; }

            public string ToolTip { get; set; }

            public string ValueType { get; set; }

            public ICollection<string> AvailableComparisonOperators { get; set; }
        }
    }
}
