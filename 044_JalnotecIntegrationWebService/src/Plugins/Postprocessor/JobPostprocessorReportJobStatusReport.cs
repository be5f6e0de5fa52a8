using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using JalnoTec.Library;
using JalnoTec.Library.Messages;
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
        protected readonly IEmailTemplateService EmailTemplateService;
        protected readonly IUnitOfWork UnitOfWork;


        
        public JobPostprocessorReportJobStatusReport(IUnitOfWork unitOfWork, IEmailService emailService, IEmailTemplateService emailTemplateService)
        {
            UnitOfWork = unitOfWork;
            EmailService = emailService;
            EmailTemplateService = emailTemplateService;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(System.Data.DataSet dataSet)
        {
            try
            {
                // lookback date
                var lookBackDate = GetLookBackDateTime();

                // jobs to ignore
                var ignoreJobNames = GetIgnoredJobsList();

                // job def params
                var clientName = GetJobDefinitionParameter("ClientName");
                var environment = GetJobDefinitionParameter("Environment");
                // Blank client name and environment are replaced with display defaults so the
                // template and subject always have text.
                clientName = clientName.IsBlank() ? "Jalnotec Commerce" : clientName;
                environment = environment.IsBlank() ? "Environment" : environment;

                var emailTemplate = EmailTemplateService.GetEmailTemplate(TemplateName);
                // A missing template aborts the run before any query, and the outer catch logs the
                // message.
                if (emailTemplate is null)
                {
                    throw new ArgumentException(TemplateNotFoundMessage);
                }

                JobLogger.Info(string.Format(BeginJobStatusCollectionMessage, lookBackDate));

                // The running report job is excluded by Id so it never counts itself. Only jobs
                // started at or after the look-back date are included, ordered oldest first.
                var jobsList = UnitOfWork.GetRepository<IntegrationJob>().GetTable()
                        .Where(j =>
                            j.StartDateTime >= lookBackDate
                            && j.Id != IntegrationJob.Id
                            && !ignoreJobNames.Contains(j.JobDefinition.Name))
                        .OrderBy(j => j.StartDateTime).ToList();

                JobLogger.Info(jobsList.Any()
                    ? string.Format(FoundJobsMessage, jobsList.Count(), lookBackDate)
                    : string.Format(NoJobsFoundMessage, lookBackDate));

                dynamic jobList = new ExpandoObject(); 
                // Both job lists stay lazy over the materialized list, so the template enumerates
                // them each time it reads them, without further queries.
                jobList.RealTimeJobs = jobsList.Where(o=> o.IsRealTime);
                jobList.BatchJobs = jobsList.Where(o => !o.IsRealTime);
                jobList.ClientName = clientName;
                jobList.Environment = environment;
                jobList.LookBackDate = lookBackDate;
                // Integer percentage rounded by Convert.ToInt32, so 7 successes out of 9 jobs
                // gives 77.78, reported as 78. An empty window reports 0 rather than dividing by
                // zero.
                jobList.PercentSuccess = jobsList.Count == 0
                    ? 0
                    : Convert.ToInt32((double)jobsList.Count(o => o.Status == IntegrationJobStatus.Success) / jobsList.Count * 100);
                // Cart and order counts filter on ModifiedOn, not creation time, so an older order
                // touched inside the window is counted.
                jobList.AbandonedCarts = UnitOfWork.GetRepository<CustomerOrder>().GetTable().Count(j => j.ModifiedOn >= lookBackDate && j.Status == "AbandonedCart");
                jobList.OrdersProcessed = UnitOfWork.GetRepository<CustomerOrder>().GetTable().Count(j => j.ModifiedOn >= lookBackDate && (j.Status == "Processing" || j.Status == "Submitted"));

                var message = EmailTemplateService.ParseTemplate(emailTemplate.HtmlContent, jobList, TemplateName);

                // Subject carries the client name and success rate, for example "Acme Integration
                // Status Report - 78% Successful".
                SendEmails(jobList.ClientName, jobList.PercentSuccess, message);
            }
            catch (LoggingThresholdReachedException)
            {
                throw;
            }
            catch (Exception exception)
            {
                // Other failures are logged to the job log before being rethrown.
                JobLogger.Error(exception.Message);
                throw;
            }
        }

        private void SendEmails(string clientName, int percentSuccess, string message)
        {
            // When no notify address is set, the report is built but only an info line is logged
            // and nothing is sent.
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
                });
            }
            else
            {
                JobLogger.Info(NotifyEmailNotSetMessage);
            }
        }
        private DateTime GetLookBackDateTime()
        {
            var lookBackHours = GetJobDefinitionParameter("LookBackHours");
            lookBackHours = lookBackHours.IsBlank() ? LookBackHoursDefault.ToString() : lookBackHours;
            // TryParse uses the current culture, so a value such as "1,5" may parse differently
            // between servers. Any value that does not parse stops the job with a FormatException.
            if (!double.TryParse(lookBackHours, out double lookBackHoursDouble))
            {
                throw new FormatException(LookBackHoursNeedToBeDoubleMessage);
            }

            // With the default of 24 hours, a run at 09:00 looks back to 09:00 of the previous
            // day.
            return DateTimeProvider.Current.Now.AddHours(-lookBackHoursDouble);
        }

        private IList<string> GetIgnoredJobsList()
        {
            var ignoreJobs = GetJobDefinitionParameter("IgnoreJobs");
            // Without RemoveEmptyEntries, an unset parameter yields a single empty name, so only a
            // job definition with a blank name would be skipped.
            var ignoreJobNames =
                ignoreJobs.Split(new[] { ',' }).Select(i => i.Trim());

            return ignoreJobNames.ToList();
        }

        private string GetJobDefinitionParameter(string parameterName)
        {
            // A job without a definition cannot be configured, so this is logged and then thrown
            // as ArgumentNullException before any parameter is read.
            if (IntegrationJob.JobDefinition == null)
            {
                JobLogger.Error(IntegrationMessages.IntegrationJobRequiredExceptionMessage);
                throw new ArgumentNullException(IntegrationMessages.IntegrationJobRequiredExceptionMessage);
            }

            // Parameter names are matched case-insensitively. A blank Value falls back to
            // DefaultValue, and a missing parameter returns an empty string, which callers treat
            // as unset.
            JobDefinitionParameter jobDefinitionParameter = IntegrationJob.JobDefinition.JobDefinitionParameters.FirstOrDefault(i => i.Name.EqualsIgnoreCase(parameterName));
            if (jobDefinitionParameter != null)
            {
                return jobDefinitionParameter.Value.IsBlank() ? jobDefinitionParameter.DefaultValue : jobDefinitionParameter.Value;
            }

            return string.Empty;
        }
    }
}
