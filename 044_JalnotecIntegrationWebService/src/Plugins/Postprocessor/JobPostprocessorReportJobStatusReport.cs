/*
 * Runs after an integration job to build a status report on recent jobs and email it. Execute asks
 * the postprocessor pipeline for a report model and email template, renders the template's newest
 * revision with that model, and passes the result to SendEmails. SendEmails mails it to the job
 * definition's notify addresses. Execute and SendEmails read JobLogger and IntegrationJob, so both
 * must be assigned before Execute runs. One unit of work, taken when the object is built, serves
 * both the setting lookup and the send.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Services;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("JobStatusReport")]
    public class JobPostprocessorReportJobStatusReport : IJobPostprocessor, IDependency
    {
        protected const string TemplateName = "StatusReport";
        protected const string LookBackHoursNeedToBeDoubleMessage = "Integration Job parameter named LookBackHours needs to be an Double value";
        protected const string BeginJobStatusCollectionMessage = "Begin collecting integration statuses for integration jobs later than {0}";
        protected const string FoundJobsMessage = "Found {0} integration jobs after {1}";
        protected const string NoJobsFoundMessage = "No integration jobs found after {0}";
        protected const string SendingEmailsMessage = "Sending integration status report emails";
        protected const string NotifyEmailNotSetMessage = "No email addresses setup, add one or more emails to the Job Definition 'Notify Email' field";
        protected const string TemplateNotFoundMessage = "Unable to find email template ('StatusReport')";

        protected const double LookBackHoursDefault = 24;

        protected readonly IEmailService EmailService;
        protected readonly IPostprocessorPipeline PostprocessorPipeline;
        protected readonly IUnitOfWork UnitOfWork;

        public JobPostprocessorReportJobStatusReport(IUnitOfWorkFactory unitOfWorkFactory, IEmailService emailService, IPostprocessorPipeline postprocessorPipeline)
        {
            // The unit of work is fetched once per instance and reused by every SendEmails call.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            EmailService = emailService;
            PostprocessorPipeline = postprocessorPipeline;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(System.Data.DataSet dataSet, CancellationToken cancellationToken)
        {
            try
            {
                // The look-back date, the jobs after it (less the ignored ones and this one) and the
                // template's model come from the JobStatusReport pipes; a pipe's error (a LookBackHours
                // that is not a number, no template) stops the run.
                var result = PostprocessorPipeline.JobStatusReport(new JobStatusReportParameter { IntegrationJob = IntegrationJob, JobLogger = JobLogger });
                // Any non-success result becomes an ArgumentException carrying the pipeline's
                // message, which the general catch below logs and rethrows.
                if (result.ResultCode != ResultCode.Success)
                {
                    throw new ArgumentException(result.Message);
                }

                // The model is read dynamically, so a model without ClientName or PercentSuccess
                // fails at run time when SendEmails is called, and that error is logged like any
                // other.
                dynamic jobList = result.Model;
                // Takes the Html of the highest revision, so for revisions 1, 3 and 2 it uses
                // revision 3; with no contents the template is an empty string rather than null.
                var template = result.EmailTemplate.ContentManager.Contents.OrderByDescending(o => o.Revision).Select(o => o.Html).FirstOrDefault() ?? string.Empty;
                var message = EmailService.ParseTemplate(template, (ExpandoObject)jobList);

                SendEmails(jobList.ClientName, jobList.PercentSuccess, message);
            }
            catch (LoggingThresholdReachedException)
            {
                // Rethrown as is, skipping the JobLogger.Error call that the general catch makes.
                throw;
            }
            catch (Exception exception)
            {
                JobLogger.Error(exception.Message);
                // Only the message is logged, and the bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Does nothing; Execute does not check its cancellation token either.
        /// </summary>
        public void Cancel()
        {
        }

        private void SendEmails(string clientName, int percentSuccess, string message)
        {
            // A blank notify field is logged as info and ends the run without an email or an
            // error.
            if (!IntegrationJob.JobDefinition.NotifyEmail.IsBlank())
            {
                JobLogger.Info(SendingEmailsMessage);

                var defaultEmailAddress = UnitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("DefaultEmailAddress");
                EmailService.SendEmail(new SendEmailParameter {
                    ToAddresses = IntegrationJob.JobDefinition.NotifyEmail.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim()).ToList(),
                    FromAddress = defaultEmailAddress,
                    Subject = "{clientName} Integration Status Report - {percentSuccess}% Successful".FormatWith(new
                    {
                        clientName,
                        percentSuccess
                    }),
                    Body = message
                }, UnitOfWork);
            }
            else
            {
                JobLogger.Info(NotifyEmailNotSetMessage);
            }
        }
    }
}
