namespace Jalnotec.Core.ApplicationDictionary
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class PromotionResultDto
    {
        [Key]
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string LookupObject { get; set; }

        /// <summary>
        /// ParameterDescriptions starts null.
        /// </summary>
        public ICollection<PromotionParameterDescriptionDto> ParameterDescriptions { get; set; }

        public class PromotionParameterDescriptionDto
        {
            public string Name { get; set; }

            public string Label { get; set; }

            /// <summary>
            /// Each parameter names its own lookup object, singular and pluralized, separate from
            /// the result's LookupObject.
            /// </summary>
            public string LookupObject { get; set; }

            public string PluralizedLookupObject { get; set; }

            public string ValueType { get; set; }
        }
    }
}
