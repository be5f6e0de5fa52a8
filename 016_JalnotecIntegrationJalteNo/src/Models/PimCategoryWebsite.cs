/*
 * Names one website that a taxonomy is attached to, by its id.
 */
using System;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimCategoryWebsite
    {
        public Guid WebsiteId { get; set; }
    }
}
