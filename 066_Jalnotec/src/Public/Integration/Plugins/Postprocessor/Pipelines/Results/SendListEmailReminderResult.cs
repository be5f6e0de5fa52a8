/*
 * Output of the list-email-reminder pipes: the email template, the schedules found, an optional
 * next send date and an untyped model; all start null.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results
{
    public class SendListEmailReminderResult : PipeResultBase
    {
        public EmailTemplate EmailTemplate { get; set; }

        public IList<WishListEmailSchedule> EmailSchedules { get; set; }

        public DateTimeOffset? NextSendDate { get; set; }

        public object Model { get; set; }
    }
}
