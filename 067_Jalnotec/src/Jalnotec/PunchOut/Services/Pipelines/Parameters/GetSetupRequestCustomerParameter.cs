/*
 * Pipe input for finding the customer of a setup request's session. The Website property is marked
 * obsolete.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetSetupRequestCustomerParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession { get; set; }

        [System.Obsolete("Use SiteContext.Current.WebsiteDto instead")]
        public Website Website { get; set; }
    }
}
