/*
 * Result of CreateSetupRequestCustomerOrder; CustomerOrder carries the output, while Website is
 * marked obsolete and points readers to SiteContext.Current.WebsiteDto.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreateSetupRequestCustomerOrderResult : PipeResultBase
    {
        /// <summary>
        /// Use SiteContext.Current.WebsiteDto instead
        /// </summary>
        [System.Obsolete("Use SiteContext.Current.WebsiteDto instead")]
        public Website Website { get; set; }

        public CustomerOrder CustomerOrder { get; set; }
    }
}
