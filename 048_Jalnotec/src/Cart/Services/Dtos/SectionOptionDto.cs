/*
 * Identifies one section option by section name and option name, with an optional product id.
 */
using System;

namespace Jalnotec.Cart.Services.Dtos
{
    public class SectionOptionDto
    {
        /// <summary>
        /// productId defaults to null. CantBuy is not set here and stays false until it is
        /// assigned.
        /// </summary>
        public SectionOptionDto(Guid sectionOptionId, string sectionName, string optionName, Guid? productId = null)
        {
            this.SectionOptionId = sectionOptionId;
            this.SectionName = sectionName;
            this.OptionName = optionName;
            this.ProductId = productId;
        }

        public Guid SectionOptionId { get; set; }

        public string SectionName { get; set; }

        public string OptionName { get; set; }

        public Guid? ProductId { get; set; }

        public bool CantBuy { get; set; }
    }
}
