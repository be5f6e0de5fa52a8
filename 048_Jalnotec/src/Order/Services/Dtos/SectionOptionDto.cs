/*
 * Holds a section option's Guid with its section and option names. The only constructor takes all
 * three, so every instance gets them when it is created.
 */
using System;

namespace Jalnotec.Order.Services.Dtos
{
    public class SectionOptionDto
    {
        public SectionOptionDto(Guid sectionOptionId, string sectionName, string optionName)
        {
            this.SectionOptionId = sectionOptionId;
            this.SectionName = sectionName;
            this.OptionName = optionName;
        }

        public Guid SectionOptionId { get; set; }

        public string SectionName { get; set; }
        public string OptionName { get; set; }
    }
}
