/*
 * Carries the CustomerOrder for a setup request plus an obsolete Website property, whose attribute
 * points callers at the site context instead.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreateSetupRequestCustomerOrderResult : PipeResultBase
    {
        [Obsolete("Use SiteContext.Current.WebsiteDto instead")]
        public Website Website { get; set; }

        public CustomerOrder CustomerOrder { get; set; }
    }
}
