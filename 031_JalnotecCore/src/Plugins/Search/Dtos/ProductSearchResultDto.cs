/*
 * Carries one product from a product search: identity, names, unit of measure, list and sale
 * prices with optional sale dates, images, category ids, URL segment and score.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class ProductSearchResultDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string ShortDescription { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal BasicListPrice { get; set; }
        public decimal BasicSalePrice { get; set; }
        public DateTime? BasicSaleStartDate { get; set; }
        public DateTime? BasicSaleEndDate { get; set; }
        public string ManufacturerItemNumber { get; set; }
        public string MediumImagePath { get; set; }
        public string SmallImagePath { get; set; }

        public string CustomerName { get; set; }
        public bool IsNameCustomerOverride  { get; set; }

        public bool IsSponsored { get; set; }

        public virtual List<Guid> CategoryIds { get; set; }

        public string UrlSegment { get; set; }
        /// <summary>
        /// ERPNumber is a public field, not a property, so code that reads only properties, such as
        /// Type.GetProperties, does not find it.
        /// </summary>
        public string ERPNumber;
        public DateTimeOffset? ModifiedOn { get; set; }
        public double Score { get; set; }
    }
}
