/*
 * Describes a specification entry that can form a tree, with an optional parent and a list of
 * child specifications.
 */
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class SpecificationDto
    {
        public System.Guid SpecificationId { get; set; }

        public string Name { get; set; }

        public string NameDisplay { get; set; }

        public string Value { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The sort order is a decimal, so it can sit between whole numbers.
        /// </summary>
        public decimal SortOrder { get; set; }

        public bool IsActive { get; set; }

        public SpecificationDto ParentSpecification { get; set; }
        public string HtmlContent { get; set; }
        /// <summary>
        /// The child list has no initializer, so it is null until it is assigned.
        /// </summary>
        public List<SpecificationDto> Specifications { get; set; }
    }
}
