/*
 * Input for the list-email-reminder pipes run by PostprocessorPipeline.SendListEmailReminder: the
 * job, its logger and the wish-list email schedule to act on.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters
{
    public class SendListEmailReminderParameter : PipeParameterBase
    {
        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public WishListEmailSchedule EmailSchedule { get; set; }
    }
}
