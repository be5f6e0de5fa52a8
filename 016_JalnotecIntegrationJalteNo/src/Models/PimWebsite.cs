/*
 * A PIM website and the BraretiaWebsiteId it maps to.
 */
using System;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimWebsite
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public Guid BraretiaWebsiteId { get; set; }
    }
}
