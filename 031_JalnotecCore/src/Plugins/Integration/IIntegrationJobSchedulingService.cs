/*
 * Declares integration job entry points keyed by job definition name: scheduling a batch job,
 * running a real-time job, and running a preview job for a given step sequence. It also declares
 * scheduling the next run or a recurring run of a JobDefinition.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Integration
{
    public interface IIntegrationJobSchedulingService : IDependency
    {
        /// <summary>
        /// Every input after the name is optional: a starting DataSet, step parameters, a generic
        /// string parameter, a schedule time, and a runStandalone flag that defaults to false.
        /// </summary>
        IntegrationJob ScheduleBatchIntegrationJob(
          string jobDefinitionName,
          DataSet initialDataSet = null,
          Collection<JobDefinitionStepParameter> parameters = null,
          string genericParameter = null,
          DateTime? scheduleDateTime = null,
          bool runStandalone = false);

        /// <summary>
        /// Takes the same inputs as the batch call except the schedule time, and returns the
        /// IntegrationJob.
        /// </summary>
        IntegrationJob RunRealTimeIntegrationJob(
          string jobDefinitionName,
          DataSet initialDataSet = null,
          Collection<JobDefinitionStepParameter> parameters = null,
          string genericParameter = null,
          bool runStandalone = false);

        IntegrationJob RunPreviewIntegrationJob(
          string jobDefinitionName,
          int previewStepSequence,
          Collection<JobDefinitionStepParameter> parameters = null);

        void ScheduleNextJob(JobDefinition jobDefinition, DateTimeOffset currentDateTime);

        /// <summary>
        /// lookUpWebsite defaults to false; both scheduling calls take the current time as a
        /// DateTimeOffset.
        /// </summary>
        void ScheduleRecurringJob(JobDefinition jobDefinition, DateTimeOffset currentDateTime, bool lookUpWebsite = false);
    }
}
