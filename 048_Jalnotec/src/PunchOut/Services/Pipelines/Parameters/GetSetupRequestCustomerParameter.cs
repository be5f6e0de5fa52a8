/*
 * Carries the punch-out session used to find the customer for a setup request. The Website
 * property is marked obsolete and points callers to SiteContext.Current.WebsiteDto.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class GetSetupRequestCustomerParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession
        {
            get;
            set;
        }

        /// <summary>
        /// Use SiteContext.Current.WebsiteDto instead
        /// </summary>
        [System.Obsolete("Use SiteContext.Current.WebsiteDto instead")]
        public Website Website
        {
            get;
            set;
        }
    }
}
