/*
 * Creates integration job records for named job definitions and then, depending on the kind of
 * job, leaves them queued, runs them inline or waits for them to finish. The three public job
 * entry points all lead into CreateIntegrationJob. It resolves the definition, fills order-based
 * parameters and writes the job and its parameter rows in one raw SQL transaction, as SQL Server
 * or PostgreSQL text. It then reloads the job and either returns it, hands a pass-through job to
 * the broker, or polls the job row until an end time appears. ScheduleNextJob and
 * ScheduleRecurringJob queue the next run of a recurring definition from GetNextScheduledTime, and
 * skip the insert when a queued, unstarted batch job already exists for that definition.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Collections.Generic;
using System.Web;

using Jalnotec.Admin.Integration;
using Jalnotec.Common;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Enums;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Exceptions;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.Integration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.Utilities;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.SystemSettings;
using Jalnotec.WIS.Broker;
using Jalnotec.WIS.Broker.Interfaces;

namespace Jalnotec.Integration.WebService
{
    public class IntegrationJobSchedulingService : IIntegrationJobSchedulingService, IDependency
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;
        /// <summary>
        /// Read only by RunIfPassThroughJob: when its host is not active, a pass-through job is
        /// logged and not run inline.
        /// </summary>
        protected readonly IIntegrationRunnerStatus IntegrationRunnerStatus;
        protected readonly IJobLoggerFactory JobLoggerFactory;
        /// <summary>
        /// Supplies the connection string for the raw SQL in InsertIntegrationJob and for the
        /// polling in WaitForRealTimeJobToFinish, which both work outside the unit of work.
        /// </summary>
        protected readonly IConnectionStringProvider ConnectionStringProvider;

        public IntegrationJobSchedulingService(IUnitOfWorkFactory unitOfWorkFactory, IntegrationGeneralSettings integrationGeneralSettings,
            IIntegrationRunnerStatus integrationRunnerStatusStatus, IJobLoggerFactory jobLoggerFactory, IConnectionStringProvider connectionStringProvider)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.IntegrationGeneralSettings = integrationGeneralSettings;
            this.IntegrationRunnerStatus = integrationRunnerStatusStatus;
            this.JobLoggerFactory = jobLoggerFactory;
            this.ConnectionStringProvider = connectionStringProvider;
        }

        /// <summary>
        /// Queues a batch job that is neither real-time nor preview, with scheduleDateTime stored
        /// as given, null included. Unless its definition is a pass-through job, the call returns
        /// as soon as the row is written.
        /// </summary>
        public virtual IntegrationJob ScheduleBatchIntegrationJob(string jobDefinitionName, DataSet initialDataSet = null, Collection<JobDefinitionStepParameter> parameters = null, string genericParameter = null, DateTime? scheduleDateTime = null, bool runStandalone = false)
        {
            return this.CreateIntegrationJob(jobDefinitionName, false, false, 0, initialDataSet, parameters, genericParameter, scheduleDateTime, runStandalone);
        }

        /// <summary>
        /// Creates a real-time job with no schedule time. The call blocks until the job finishes or
        /// the real-time wait runs out, unless it is a pass-through job that runs inline here.
        /// </summary>
        public virtual IntegrationJob RunRealTimeIntegrationJob(string jobDefinitionName, DataSet initialDataSet = null, Collection<JobDefinitionStepParameter> parameters = null, string genericParameter = null, bool runStandalone = false)
        {
            return this.CreateIntegrationJob(jobDefinitionName, true, false, 0, initialDataSet, parameters, genericParameter, null, runStandalone);
        }

        /// <summary>
        /// A preview is a real-time job tagged with the step sequence to preview. It carries no
        /// initial data, generic parameter or standalone flag, so SetParameters adds nothing to the
        /// given parameters.
        /// </summary>
        public virtual IntegrationJob RunPreviewIntegrationJob(string jobDefinitionName, int previewStepSequence, Collection<JobDefinitionStepParameter> parameters = null)
        {
            return this.CreateIntegrationJob(jobDefinitionName, true, true, previewStepSequence, null, parameters);
        }

        /// <summary>
        /// Queues the following run of a recurring definition. Nothing happens for a non-recurring
        /// definition, or when now is at or before the recurring start or at or after the recurring
        /// end. A null start or end never blocks, because lifted comparisons with null are false.
        /// </summary>
        public virtual void ScheduleNextJob(JobDefinition jobDefinition, DateTimeOffset currentDateTime)
        {
            if (!jobDefinition.RecurringJob
                || jobDefinition.RecurringStartDateTime >= currentDateTime
                || jobDefinition.RecurringEndDateTime <= currentDateTime)
            {
                return;
            }

            using (var unitOfWork = this.GetNewUnitOfWork())
            {
                // Current job doesn't need to be included, it's status is updated before this method is called
                var queuedJobForThisJobDefinitionExists = unitOfWork.GetRepository<IntegrationJob>().GetTable()
                    .Any(i => i.JobDefinition.Id == jobDefinition.Id && i.Status == IntegrationJobStatus.Queued.ToString() && i.StartDateTime == null && !i.IsRealTime);

                // A batch job for this definition that is already queued and not yet started means
                // the next run is already planned, so a second one is not added.
                if (queuedJobForThisJobDefinitionExists)
                {
                    return;
                }

                var scheduleDateTime = this.GetNextScheduledTime(jobDefinition, currentDateTime);
                // Clamps the next time to the recurring end, so a run that would fall past it is
                // placed exactly at the end. Example: end 18:00 and computed 18:15 give 18:00.
                if (jobDefinition.RecurringEndDateTime != null)
                {
                    scheduleDateTime = scheduleDateTime > jobDefinition.RecurringEndDateTime.Value
                        ? jobDefinition.RecurringEndDateTime.Value
                        : scheduleDateTime;
                }

                // Parameter values come from the definition defaults, not from any values a caller
                // passed to the previous run.
                var parameters = jobDefinition.JobDefinitionSteps.SelectMany(o => o.JobDefinitionStepParameters);
                var jobParameters = this.GetIntegrationJobParameters(jobDefinition.JobDefinitionParameters, parameters);

                UserProfileDto userProfile = null;
                WebsiteDto websiteToUse = null;
                // Outside a web request, reading the site context can throw HttpException. It is
                // swallowed, and the job is stamped as created by "system" with no website.
                try
                {
                    SiteContext.AllowForAdmin();
                    userProfile = SiteContext.Current.UserProfileDto;
                    websiteToUse = SiteContext.Current.WebsiteDto;
                }
                catch (HttpException)
                {
                }

                var integrationJob = new IntegrationJob
                {
                    JobDefinitionId = jobDefinition.Id,
                    ScheduleDateTime = scheduleDateTime,
                    IntegrationJobParameters = jobParameters,
                    CreatedBy = userProfile != null ? userProfile.UserName : "system",
                    ModifiedBy = userProfile != null ? userProfile.UserName : "system",
                    WebsiteId = websiteToUse?.Id
                };

                unitOfWork.GetRepository<IntegrationJob>().Insert(integrationJob);
                // Saving here makes the queued row visible to the duplicate check of any later
                // call.
                unitOfWork.Save();
            }
        }

        /// <summary>
        /// Queues the next occurrence of a recurring definition. Unlike ScheduleNextJob, it does
        /// not test now against the recurring window up front; it tests the computed time instead.
        /// </summary>
        public virtual void ScheduleRecurringJob(JobDefinition jobDefinition, DateTimeOffset currentDateTime, bool lookUpWebsite = true)
        {
            if (!jobDefinition.RecurringJob)
            {
                return;
            }

            using (var unitOfWork = this.GetNewUnitOfWork())
            {
                var currentJobDefinitionTaskExists = unitOfWork.GetRepository<IntegrationJob>().GetTable()
                    .Any(i => i.JobDefinition.Id == jobDefinition.Id && i.Status == IntegrationJobStatus.Queued.ToString() && i.StartDateTime == null && !i.IsRealTime);

                if (currentJobDefinitionTaskExists)
                {
                    return;
                }

                // The base time is the later of the recurring start and now, so a start in the
                // past computes from now. Example: start yesterday at 09:00 and now 11:20 give a
                // base of 11:20.
                var startDateTime = jobDefinition.RecurringStartDateTime.GetValueOrDefault(currentDateTime);
                startDateTime = startDateTime < currentDateTime ? currentDateTime : startDateTime;
                var scheduleDateTime = this.GetNextScheduledTime(jobDefinition, startDateTime);
                // A computed time outside the recurring window cancels the insert. A null bound is
                // never treated as violated.
                if (jobDefinition.RecurringStartDateTime > scheduleDateTime ||
                    jobDefinition.RecurringEndDateTime < scheduleDateTime)
                {
                    return;
                }

                WebsiteDto websiteToUse = null;
                // With lookUpWebsite false, the site context is not read for the website, and
                // WebsiteId stays null.
                if (lookUpWebsite)
                {
                    SiteContext.AllowForAdmin();
                    websiteToUse = SiteContext.Current.WebsiteDto;
                }

                SiteContext.AllowForAdmin();

                // Step and definition parameters are read untracked from the database by
                // definition id, not from the jobDefinition's navigation properties.
                var parameters = unitOfWork.GetRepository<JobDefinitionStep>().GetTableAsNoTracking()
                    .Include(o => o.JobDefinitionStepParameters)
                    .Where(o => o.JobDefinitionId == jobDefinition.Id)
                    .SelectMany(o => o.JobDefinitionStepParameters);

                var jobDefinitionParameters = unitOfWork.GetRepository<JobDefinitionParameter>().GetTableAsNoTracking()
                    .Where(o => o.JobDefinitionId == jobDefinition.Id);

                var jobParameters = this.GetIntegrationJobParameters(jobDefinitionParameters, parameters);

                // The job is linked through the JobDefinition navigation rather than
                // JobDefinitionId. No CreatedBy or ModifiedBy is set here.
                var integrationJob = new IntegrationJob
                {
                    JobDefinition = jobDefinition,
                    ScheduleDateTime = scheduleDateTime,
                    WebsiteId = websiteToUse?.Id,
                    IntegrationJobParameters = jobParameters
                };

                unitOfWork.GetRepository<IntegrationJob>().Insert(integrationJob);
            }
        }

        /// <summary>
        /// Returns the first occurrence at or after currentDateTime, in UTC. It is anchored on
        /// RecurringStartDateTime, or on five seconds after now when there is none. An interval of
        /// 0 throws, since every stepping loop below would then never advance. An unknown
        /// RecurringType string makes Enum.Parse throw, and a type with no case returns
        /// DateTime.MinValue.
        /// </summary>
        protected virtual DateTimeOffset GetNextScheduledTime(JobDefinition jobDefinition, DateTimeOffset currentDateTime)
        {
            var currentDate = currentDateTime.UtcDateTime;
            var recurringDateTime = jobDefinition.RecurringStartDateTime?.UtcDateTime ?? currentDate.AddSeconds(5);
            if (jobDefinition.RecurringInterval == 0)
            {
                throw new ArgumentException(string.Format(Jalnotec.Integration.WebService.Resources.ExceptionMessages.InvalidRecurringInterval,jobDefinition.Name));

            }

            var scheduleDateTime = DateTime.MinValue;
            IntegrationRecurringType recurringType = (IntegrationRecurringType)Enum.Parse(typeof(IntegrationRecurringType), jobDefinition.RecurringType);

            switch (recurringType)
            {
                // Minutes takes today's date at the anchor's hour and minute, then steps forward
                // by the interval, so runs stay aligned to the anchor. Example: anchor 14:30,
                // interval 15 and now 10:07 start from yesterday 14:30 and reach 10:15 today.
                case IntegrationRecurringType.Minutes:

                    scheduleDateTime = new DateTime(
                        currentDate.Year,
                        currentDate.Month,
                        currentDate.Day,
                        GetRecurringDateTimeHour(recurringDateTime, currentDateTime),
                        recurringDateTime.Minute,
                        0,
                        DateTimeKind.Utc);

                    // Stepping back a day puts the start at or before now, because the loop below
                    // only moves forward.
                    if (scheduleDateTime > currentDateTime)
                    {
                        scheduleDateTime = scheduleDateTime.AddDays(-1);
                    }

                    while (scheduleDateTime < currentDate)
                    {
                        scheduleDateTime = scheduleDateTime.AddMinutes(jobDefinition.RecurringInterval);
                    }

                    break;
                // Hours works the same way with hour steps. Example: anchor 14:30, interval 6 and
                // now 10:07 go from yesterday 14:30 through 20:30, 02:30 and 08:30 to 14:30 today.
                case IntegrationRecurringType.Hours:
                    scheduleDateTime = new DateTime(
                        currentDate.Year,
                        currentDate.Month,
                        currentDate.Day,
                        GetRecurringDateTimeHour(recurringDateTime, currentDateTime),
                        recurringDateTime.Minute,
                        0,
                        DateTimeKind.Utc);

                    if (scheduleDateTime > currentDateTime)
                    {
                        scheduleDateTime = scheduleDateTime.AddDays(-1);
                    }

                    while (scheduleDateTime < currentDate)
                    {
                        scheduleDateTime = scheduleDateTime.AddHours(jobDefinition.RecurringInterval);
                    }

                    break;
                // Days starts from the anchor's own date, not today, so the cadence counts from
                // the start date. An anchor still ahead of now is returned as is, with seconds
                // dropped. Example: anchor the 1st at 08:00, interval 3 and now the 8th at 09:00
                // step through the 4th and 7th to the 10th at 08:00.
                case IntegrationRecurringType.Days:
                    scheduleDateTime = new DateTime(
                        recurringDateTime.Year,
                        recurringDateTime.Month,
                        recurringDateTime.Day,
                        GetRecurringDateTimeHour(recurringDateTime, currentDateTime),
                        recurringDateTime.Minute,
                        0,
                        DateTimeKind.Utc);

                    while (scheduleDateTime < currentDate)
                    {
                        scheduleDateTime = scheduleDateTime.AddDays(jobDefinition.RecurringInterval);
                    }

                    break;
                case IntegrationRecurringType.Months:
                    // Months steps from the anchor itself, keeping its seconds and its hour
                    // without the offset adjustment. AddMonths clamps to a month's last day, and
                    // each step starts from the previous result, so a clamped day stays low in the
                    // months after it.
                    scheduleDateTime = recurringDateTime;
                    while (scheduleDateTime < currentDate)
                    {
                        scheduleDateTime = scheduleDateTime.AddMonths(jobDefinition.RecurringInterval);
                    }

                    // When the day has drifted from the anchor's, it is reset: to the anchor's day
                    // in 31-day months, to at most 30 in 30-day months, and to 29 in a leap-year
                    // February. Example: anchor Jan 31, interval 1 and now Mar 10 in a non-leap
                    // year give Feb 28, then Mar 28, and March is long, so Mar 31.
                    if (scheduleDateTime.Day != recurringDateTime.Day)
                    {
                        var longMonths = new[] { 1, 3, 5, 7, 8, 10, 12 };
                        if (longMonths.Any(m => m.Equals(scheduleDateTime.Month)))
                        {
                            scheduleDateTime = new DateTime(scheduleDateTime.Year, scheduleDateTime.Month, recurringDateTime.Day, scheduleDateTime.Hour, scheduleDateTime.Minute, 0, DateTimeKind.Utc);
                        }

                        var shortMonths = new[] { 4, 6, 09, 11 };
                        if (shortMonths.Any(m => m.Equals(scheduleDateTime.Month)))
                        {
                            scheduleDateTime = new DateTime(scheduleDateTime.Year, scheduleDateTime.Month, recurringDateTime.Day < 30 ? recurringDateTime.Day : 30, scheduleDateTime.Hour, scheduleDateTime.Minute, 0, DateTimeKind.Utc);
                        }

                        if (scheduleDateTime.Month == 2 && DateTime.IsLeapYear(scheduleDateTime.Year))
                        {
                            scheduleDateTime = new DateTime(scheduleDateTime.Year, scheduleDateTime.Month, 29, scheduleDateTime.Hour, scheduleDateTime.Minute, 0, DateTimeKind.Utc);
                        }
                    }

                    break;
                default:
                    break;
            }

            // Callers compare this UTC value against the recurring start and end.
            return new DateTimeOffset(scheduleDateTime, TimeSpan.Zero);
        }

        /// <summary>
        /// Shifts the anchor's UTC hour by the change in the local zone's UTC offset between the
        /// anchor and now, then wraps the result into 0 to 23. This keeps the local clock hour
        /// across a daylight-saving change. Example: −5 h at the anchor and −4 h now give −1 h, so
        /// hour 14 becomes 13, and hour 0 becomes −1, then 23. Only the whole-hour part of the
        /// difference counts.
        /// </summary>
        private static int GetRecurringDateTimeHour(DateTimeOffset recurringDateTime, DateTimeOffset currentDateTime)
        {
            var timeZoneOffset = TimeZoneInfo.Local.GetUtcOffset(recurringDateTime) - TimeZoneInfo.Local.GetUtcOffset(currentDateTime);
            var recurringHour = recurringDateTime.Hour + timeZoneOffset.Hours;

            if (recurringHour >= 24)
            {
                recurringHour -= 24;
            }
            else if (recurringHour < 0)
            {
                recurringHour += 24;
            }

            return recurringHour;
        }

        /// <summary>
        /// Only for the ImportOrderAcknowledgements and ImportFreightCalculation standard jobs, and
        /// only with a non-empty genericParameter, fills step parameters from the customer order
        /// whose number is genericParameter. OrderNumber gets that number, ErpNumber the customer's
        /// and ErpSequence the ship-to's. The step parameter entities themselves are changed and
        /// appended to parameters. Any other case leaves parameters unchanged.
        /// </summary>
        protected virtual void SetParameters(IUnitOfWork unitOfWork, JobDefinition jobDefinition, Collection<JobDefinitionStepParameter> parameters, string genericParameter)
        {
            foreach (var jobDefinitionStep in jobDefinition.JobDefinitionSteps)
            {
                foreach (var parameter in jobDefinitionStep.JobDefinitionStepParameters)
                {
                    if (!string.IsNullOrEmpty(genericParameter))
                    {
                        if (!jobDefinition.StandardJobName.EqualsIgnoreCase("ImportOrderAcknowledgements")
                            && !jobDefinition.StandardJobName.EqualsIgnoreCase("ImportFreightCalculation"))
                        {
                            continue;
                        }

                        // This query sits inside the loop, so it runs once per step parameter.
                        // Customer and ShipTo are included because two branches read them.
                        var customerOrder = unitOfWork.GetRepository<CustomerOrder>().GetTable()
                            .Include(o => o.Customer).Include(o => o.ShipTo)
                            .FirstOrDefault(o => o.OrderNumber == genericParameter);

                        if (customerOrder != null)
                        {
                            if (parameter.Name.EqualsIgnoreCase("OrderNumber"))
                            {
                                parameter.Value = genericParameter;
                                parameters.Add(parameter);
                            }
                            else if (parameter.Name.EqualsIgnoreCase("ErpNumber"))
                            {
                                parameter.Value = customerOrder.Customer.ErpNumber;
                                parameters.Add(parameter);
                            }
                            else if (parameter.Name.EqualsIgnoreCase("ErpSequence"))
                            {
                                parameter.Value = customerOrder.ShipTo.ErpSequence;
                                parameters.Add(parameter);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every job-creating call ends here, and an unknown definition name throws. After the
        /// insert, a job that is neither real-time nor pass-through is returned at once, still
        /// queued. A pass-through job the broker accepts runs inline and is returned. Anything
        /// else, including a pass-through job refused on an inactive host, is waited on until its
        /// end time is set.
        /// </summary>
        protected virtual IntegrationJob CreateIntegrationJob(string jobDefinitionName, bool isRealTime = false, bool isPreview = false, int previewStepSequence = 0, DataSet initialDataSet = null, Collection<JobDefinitionStepParameter> parameters = null, string genericParameter = null, DateTime? scheduleDateTime = null, bool runStandalone = false)
        {
            using (var unitOfWork = this.GetNewUnitOfWork())
            {
                var jobDefinition = unitOfWork.GetRepository<JobDefinition>().GetTable()
                    .Include(o => o.JobDefinitionParameters)
                    .FirstOrDefault(j => j.Name == jobDefinitionName);

                if (jobDefinition == null)
                {
                    throw new Exception(
                        string.Format(Jalnotec.Integration.WebService.Resources.ExceptionMessages.InvalidJobDefinitionName, jobDefinitionName));
                }

                // SetParameters appends to this collection, so null must be replaced first.
                if (parameters == null)
                {
                    parameters = new Collection<JobDefinitionStepParameter>();
                }

                this.SetParameters(unitOfWork, jobDefinition, parameters, genericParameter);

                var integrationJob = this.InsertIntegrationJob(jobDefinition, isRealTime, isPreview, previewStepSequence, initialDataSet, parameters, scheduleDateTime, runStandalone);

                if (!isRealTime && !integrationJob.JobDefinition.PassThroughJob)
                {
                    return integrationJob;
                }

                if (this.RunIfPassThroughJob(integrationJob))
                {
                    return integrationJob;
                }

                return this.WaitForRealTimeJobToFinish(unitOfWork, integrationJob);
            }
        }

        /// <summary>
        /// Writes the job and all its parameter rows in one SQL transaction on a separate
        /// connection, then reloads the job together with its definition.
        /// </summary>
        protected virtual IntegrationJob InsertIntegrationJob(JobDefinition jobDefinition, bool isRealTime, bool isPreview, int previewStepSequence, DataSet initialDataSet, IEnumerable<JobDefinitionStepParameter> parameters, DateTime? scheduleDateTime = null, bool runStandalone = false)
        {
            // The user is read before AllowForAdmin. A BaseCreatedBy parameter, when present,
            // overrides it as creator and is never written as a parameter row.
            var user = SiteContext.Current.UserProfileDto;
            var createdByParam = parameters.FirstOrDefault(o => o.Name == "BaseCreatedBy")?.Value;

            SiteContext.AllowForAdmin();

            var integrationJob = new IntegrationJob
            {
                Id = Guid.NewGuid(),
                JobDefinitionId = jobDefinition.Id,
                IsRealTime = isRealTime,
                IsPreview = isPreview,
                PreviewStepSequence = previewStepSequence,
                InitialData = XmlDatasetManager.ConvertDatasetToXml(initialDataSet),
                ScheduleDateTime = scheduleDateTime,
                RunStandalone = runStandalone,
                CreatedBy = createdByParam ?? (user != null ? user.UserName : "system"),
                ModifiedBy = createdByParam ?? (user != null ? user.UserName : "system"),
                WebsiteId = SiteContext.Current.WebsiteDto.Id
            };

            // These names must match the @ placeholders below. The values are copied onto the real
            // command later, with nulls turned into DBNull.
            var sqlParams = new Collection<IDbDataParameter>()
            {
                new SqlParameter("Id", integrationJob.Id),
                new SqlParameter("JobDefinitionId", jobDefinition.Id),
                new SqlParameter("IsRealTime", integrationJob.IsRealTime),
                new SqlParameter("IsPreview", integrationJob.IsPreview),
                new SqlParameter("PreviewStepSequence", integrationJob.PreviewStepSequence),
                new SqlParameter("ScheduleDateTime", integrationJob.ScheduleDateTime),
                new SqlParameter("RunStandalone", integrationJob.RunStandalone),
                new SqlParameter("CreatedBy", integrationJob.CreatedBy),
                new SqlParameter("WebsiteId", integrationJob.WebsiteId),
            };

            var newRecordSqlStatement = @"
                BEGIN TRANSACTION
                    INSERT INTO IntegrationJob (Id, Status, JobDefinitionId, IsRealTime, IsPreview, PreviewStepSequence, WebsiteId, ScheduleDateTime, RunStandalone, CreatedBy)
                        VALUES (@Id, 'Queued', @JobDefinitionId, @IsRealTIme, @IsPreview, @PreviewStepSequence, @WebsiteId, @ScheduleDateTime, @RunStandalone, @CreatedBy);";
            // This length marks where the job insert ends, so the PostgreSQL text can swap only
            // this prefix and reuse the parameter inserts appended after it.
            var jobInsertLength = newRecordSqlStatement.Length;

            // The same job row on PostgreSQL, whose schema has no defaults for the columns that SQL Server's fills.
            const string JobInsertPostgreSql = @"
                BEGIN TRANSACTION;
                    INSERT INTO IntegrationJob (Id, IsActive, Status, JobDefinitionId, IsRealTime, IsPreview, PreviewStepSequence, WebsiteId, ScheduleDateTime, RunStandalone, CreatedBy, ModifiedBy,
                        Duration, RecordCount, DataSize, Notes, ResultData, DatasetFileLocation, DeltaDataSetProcessed, FileProcessed, WarningCount, ErrorCount, RetryCounter, RetryStartingFrom,
                        RecordsAdded, RecordsModified, RecordsDeleted, ExportObject, ExportQuery, ExportColumnList, SiteUrl, Host)
                        VALUES (@Id, true, 'Queued', @JobDefinitionId, @IsRealTime, @IsPreview, @PreviewStepSequence, @WebsiteId, @ScheduleDateTime, @RunStandalone, @CreatedBy, @CreatedBy,
                        0, 0, 0, '', '', '', false, false, 0, 0, 0, 0, 0, 0, 0, '', '', '', '', '');";

            // Numbered placeholder names let several rows share one command. Example: two step
            // parameters use JobDefinitionStepParameterId0 and Value0, then the same names ending
            // in 1. A null value is stored as an empty string.
            var jobParameterIndex = 0;
            foreach (var jobDefinitionStepParameter in parameters.Where(o => o.Name != "BaseCreatedBy"))
            {
                newRecordSqlStatement += Environment.NewLine + string.Format(@"INSERT INTO IntegrationJobParameter (IntegrationJobId, JobDefinitionStepParameterId, Value)
                            VALUES (@Id, @JobDefinitionStepParameterId{0}, @Value{0});", jobParameterIndex);
                sqlParams.Add(new SqlParameter(string.Format("JobDefinitionStepParameterId{0}", jobParameterIndex), jobDefinitionStepParameter.Id));
                sqlParams.Add(new SqlParameter(string.Format("Value{0}", jobParameterIndex), jobDefinitionStepParameter.Value ?? string.Empty));
                jobParameterIndex++;
            }

            // Restarting the counter is harmless because these placeholders use other prefixes.
            // Definition parameters always take their DefaultValue, never a caller value.
            jobParameterIndex = 0;
            foreach (var jobDefinitionParameter in jobDefinition.JobDefinitionParameters)
            {
                newRecordSqlStatement += Environment.NewLine + string.Format(@"INSERT INTO IntegrationJobParameter (IntegrationJobId, JobDefinitionParameterId, Value)
                            VALUES (@Id, @JobDefinitionParameterId{0}, @JobParameterValue{0});", jobParameterIndex);
                sqlParams.Add(new SqlParameter(string.Format("JobDefinitionParameterId{0}", jobParameterIndex), jobDefinitionParameter.Id));
                sqlParams.Add(new SqlParameter(string.Format("JobParameterValue{0}", jobParameterIndex), jobDefinitionParameter.DefaultValue ?? string.Empty));
                jobParameterIndex++;
            }

            newRecordSqlStatement += Environment.NewLine + "COMMIT TRANSACTION";
            // Drops the SQL Server job insert by its length and puts the PostgreSQL one in front,
            // leaving the parameter inserts and COMMIT as they were.
            var postgreSqlStatement = JobInsertPostgreSql + newRecordSqlStatement.Substring(jobInsertLength);

            using (var sqlConnection = DbConnectionFactory.Create(this.ConnectionStringProvider.ConnectionString))
            {
                sqlConnection.Open();
                var sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = DbConnectionFactory.IsSqlServer ? newRecordSqlStatement : postgreSqlStatement;
                foreach (var dataParameter in sqlParams)
                {
                    // Null values such as a missing ScheduleDateTime or WebsiteId become DBNull,
                    // so the provider sends SQL NULL.
                    DbConnectionFactory.AddParameter(sqlCommand, dataParameter.ParameterName, dataParameter.Value ?? DBNull.Value);
                }

                sqlCommand.ExecuteNonQuery();
            }

            // A fresh unit of work sees the row just committed on the other connection and loads
            // the JobDefinition that CreateIntegrationJob reads next.
            using (var unitOfWork = this.GetNewUnitOfWork())
            {
                var newIntegrationJob = unitOfWork.GetRepository<IntegrationJob>().GetTable().Include(o => o.JobDefinition).FirstOrDefault(o => o.Id == integrationJob.Id);
                // InitialData is not stored ([NotMapped]), so the reloaded job takes the one given here.
                newIntegrationJob.InitialData = integrationJob.InitialData;
                return newIntegrationJob;
            }
        }

        /// <summary>
        /// Runs a pass-through job synchronously through the broker and returns true. It returns
        /// false for a non-pass-through job, or after logging a warning on an inactive host. Before
        /// preprocessing, the start time, host name and InProgress status are set on the job
        /// object; the job is then converted to the broker's type through JSON and its steps run.
        /// </summary>
        protected virtual bool RunIfPassThroughJob(IntegrationJob integrationJob)
        {
            var jobDefinition = integrationJob.JobDefinition;
            if (!integrationJob.JobDefinition.PassThroughJob)
            {
                return false;
            }

            if (!IntegrationRunnerStatus.IsHostActive)
            {
                var jobLogger = this.JobLoggerFactory.GetJobLogger(integrationJob.Id, this.UnitOfWorkFactory, IntegrationGeneralSettings);
                jobLogger.Warning("Server is Currently Not Active, cannot start new IntegrationJob");

                return false;
            }

            // The integration connection's name serves as both the connection name and the DLL
            // folder for the broker.
            var siteConnection = new SiteConnection
            {
                IntegrationConnectionName = jobDefinition.IntegrationConnection.Name,
                DllFolder = jobDefinition.IntegrationConnection.Name,
                IsActive = true
            };

            var integrationWebServiceProxy = DependencyLocator.Current.GetInstance<IWebServiceHandler>();
            integrationJob.StartDateTime = DateTimeProvider.Current.Now;
            integrationJob.Host = Dns.GetHostName();
            integrationJob.Status = IntegrationJobStatus.InProgress.ToString();
            integrationJob = integrationWebServiceProxy.PreprocessIntegrationJob(integrationJob);
            var wisIntegrationJob = JsonTypeConverter.ConvertType<IntegrationJob, WIS.Broker.WebIntegrationService.IntegrationJob>(integrationJob);
            var dataSet = DependencyLocator.Current.GetInstance<IWindowsIntegrationBroker>().ProcessJobSteps(siteConnection, wisIntegrationJob);

            // The real-time processing finishes without publishing the results because its communication will just disappear on the TransferJob coming back
            // as such the lines that were updated cannot be inserted into the ErrorLog so they are published seperately
            integrationWebServiceProxy.ProcessIntegrationJobResultsThread(integrationJob.Id.ToString(), dataSet, string.Empty);

            return true;
        }

        /// <summary>
        /// Polls the job's EndDateTime every 20 ms on its own connection, then refreshes the
        /// tracked job once the time is set. A RealTimeWaitSeconds of zero or less means 10
        /// seconds. The limit is checked after each sleep, and going past it throws
        /// RealTimeCallTimeoutException with the definition name. Example: 10 seconds allow about
        /// 500 polls, fewer when queries are slow.
        /// </summary>
        protected IntegrationJob WaitForRealTimeJobToFinish(IUnitOfWork unitOfWork, IntegrationJob integrationJob)
        {
            var realTimeWaitSeconds = IntegrationGeneralSettings.RealTimeWaitSeconds;
            if (realTimeWaitSeconds <= 0)
            {
                realTimeWaitSeconds = 10;
            }

            var watch = new Stopwatch();
            watch.Start();
            using (var sqlConnection = DbConnectionFactory.Create(this.ConnectionStringProvider.ConnectionString))
            {
                sqlConnection.Open();
                // NOLOCK lets the poll see the runner's changes without waiting on its locks; this
                // connection is kept apart from the unit of work's. PostgreSQL's readers take no locks.
                var sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = DbConnectionFactory.IsSqlServer
                    ? "SELECT EndDateTime FROM IntegrationJob WITH (NOLOCK) WHERE Id = @IntegrationJobId"
                    : "SELECT EndDateTime FROM IntegrationJob WHERE Id = @IntegrationJobId";
                DbConnectionFactory.AddParameter(sqlCommand, "IntegrationJobId", integrationJob.Id);

                var listening = true;
                while (listening)
                {
                    // need to poll the database here in a readonly connection
                    var endDateTime = sqlCommand.ExecuteScalar();
                    // A non-null end time is the only completion signal. Refresh then loads the
                    // values the runner wrote into the job the caller receives.
                    if (endDateTime != DBNull.Value)
                    {
                        listening = false;
                        unitOfWork.Refresh(integrationJob);
                    }
                    else
                    {
                        Thread.Sleep(20);
                        if (watch.ElapsedMilliseconds > realTimeWaitSeconds * 1000)
                        {
                            watch.Stop();
                            throw new RealTimeCallTimeoutException(integrationJob.JobDefinition.Name);
                        }
                    }
                }
            }

            watch.Stop();
            return integrationJob;
        }

        /// <summary>
        /// Builds rebuild-index job parameters by matching definition parameter names
        /// case-insensitively against five known names; other names are skipped. Partial rebuild is
        /// stored as bool text, "True" or "False". The three optional flags fall back to the
        /// parameter's DefaultValue when null.
        /// </summary>
        public ICollection<IntegrationJobParameter> PrepareRebuildIndexJobParameters(ICollection<JobDefinitionParameter> jobDefinitionParameters, RebuildIndexOptions options)
        {
            var jobParameters = new List<IntegrationJobParameter>();
            foreach (var jobParameter in jobDefinitionParameters)
            {
                switch (jobParameter.Name.ToLower())
                {
                    case "indextype":
                        jobParameters.Add(new IntegrationJobParameter { JobDefinitionParameterId = jobParameter.Id, Value = options.IndexType });
                        break;
                    case "partialrebuild":
                        jobParameters.Add(new IntegrationJobParameter { JobDefinitionParameterId = jobParameter.Id, Value = options.IsPartial.ToString() });
                        break;
                    case "rebuildrestrictiongroups":
                        jobParameters.Add(new IntegrationJobParameter { JobDefinitionParameterId = jobParameter.Id, Value = options.RebuildRestrictionGroups?.ToString() ?? jobParameter.DefaultValue });
                        break;
                    case "rebuilddynamiccategories":
                        jobParameters.Add(new IntegrationJobParameter { JobDefinitionParameterId = jobParameter.Id, Value = options.RebuildDynamicCategories?.ToString() ?? jobParameter.DefaultValue });
                        break;
                    case "rebuildproductbadges":
                        jobParameters.Add(new IntegrationJobParameter { JobDefinitionParameterId = jobParameter.Id, Value = options.RebuildProductBadges?.ToString() ?? jobParameter.DefaultValue });
                        break;
                    default:
                        break;
                }
            }

            return jobParameters;
        }

        /// <summary>
        /// Turns definition defaults into unsaved job parameters, step parameters first and then
        /// job-level ones. Each one is linked through only one of the two id fields, and empty
        /// inputs give an empty collection.
        /// </summary>
        protected virtual ICollection<IntegrationJobParameter> GetIntegrationJobParameters(IEnumerable<JobDefinitionParameter> jobDefinitionParameters, IEnumerable<JobDefinitionStepParameter> jobDefinitionStepParameters)
        {
            var jobParameters = new Collection<IntegrationJobParameter>();
            foreach (var jobDefinitionStepParameter in jobDefinitionStepParameters)
            {
                var parameter = new IntegrationJobParameter
                {
                    JobDefinitionStepParameterId = jobDefinitionStepParameter.Id,
                    Value = jobDefinitionStepParameter.DefaultValue
                };

                jobParameters.Add(parameter);
            }

            foreach (var jobDefinitionParameter in jobDefinitionParameters)
            {
                var parameter = new IntegrationJobParameter
                {
                    JobDefinitionParameterId = jobDefinitionParameter.Id,
                    Value = jobDefinitionParameter.DefaultValue
                };

                jobParameters.Add(parameter);
            }

            return jobParameters;
        }

        /// <summary>
        /// Each call returns a new unit of work that the caller must dispose, which every caller
        /// here does with using.
        /// </summary>
        private DisposableUnitOfWork GetNewUnitOfWork()
        {
            return new DisposableUnitOfWork(this.UnitOfWorkFactory);
        }
    }
}
