/*
 * Carries a publish outcome: a success flag plus error details for individual pages.
 */
namespace Jalnotec.Spire.Models
{
    using System.Collections.Generic;

    public class PublishResultModel
    {
        public bool Success { get; set; }

        public ICollection<PublishPageErrorInfo> ErrorInfos { get; set; }
    }
}
