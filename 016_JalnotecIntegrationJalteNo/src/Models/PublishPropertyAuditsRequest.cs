/*
 * Request body for publishing property audits, which JalteNoPublishRequestFactory fills from the
 * PropertyAudit table. Each row adds one pair of timestamp and sequence number.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PublishPropertyAuditsRequest
    {
        public List<PropertyAudit> PropertyAudits { get; set; } = new List<PropertyAudit>();

        public class PropertyAudit
        {
            public DateTimeOffset CreatedOn { get; set; }

            public int CreatedOnSequence { get; set; }
        }
    }
}
