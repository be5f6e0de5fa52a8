/*
 * Links a PIM property to a category tree, with SortOrder giving its position.
 */
using System;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimCategoryProperty
    {
        public Guid CategoryTreeId { get; set; }

        public int SortOrder { get; set; }

        public PimProperty Property { get; set; }
    }
}
