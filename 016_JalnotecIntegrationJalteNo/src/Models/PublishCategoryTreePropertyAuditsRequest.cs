/*
 * Request body for publishing category tree property audits, which JalteNoPublishRequestFactory
 * fills from the CategoryTreePropertyAudit table. Each entry holds one row's CreatedOn timestamp
 * and CreatedOnSequence number.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PublishCategoryTreePropertyAuditsRequest
    {
        public List<CategoryTreePropertyAudit> CategoryTreePropertyAudits { get; set; } = new List<CategoryTreePropertyAudit>();

        public class CategoryTreePropertyAudit
        {
            public DateTimeOffset CreatedOn { get; set; }

            public int CreatedOnSequence { get; set; }
        }
    }
}
