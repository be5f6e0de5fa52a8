/*
 * Output of the job-status-report pipes: an email template, a look-back date, a job list and an
 * untyped model; Jobs stays null until a pipe assigns it.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using System;
using System.Collections.Generic;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results
{
    public class JobStatusReportResult : PipeResultBase
    {
        public EmailTemplate EmailTemplate { get; set; }

        public DateTime LookBackDate { get; set; }

        public List<IntegrationJob> Jobs { get; set; }

        public object Model { get; set; }
    }
}
