/*
 * One value of a PIM attribute, with its own Id.
 */
using System;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimAttributeValue
    {
        public Guid Id { get; set; }

        public string Value { get; set; }
    }
}
