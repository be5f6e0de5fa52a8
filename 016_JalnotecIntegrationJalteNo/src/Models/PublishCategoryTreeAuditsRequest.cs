using System;
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    /// <summary>
    /// Body for publishing category tree audits, built by JalteNoPublishRequestFactory.
    /// </summary>
    public class PublishCategoryTreeAuditsRequest
    {
        public List<CategoryTreeAudit> CategoryTreeAudits { get; set; } = new List<CategoryTreeAudit>();

        public class CategoryTreeAudit
        {
            public DateTimeOffset CreatedOn { get; set; }

            /// <summary>
            /// Orders audits that share the same CreatedOn timestamp.
            /// </summary>
            public int CreatedOnSequence { get; set; }
        }
    }
}
