/*
 * Declares how integration jobs are started and scheduled: batch jobs at an optional time,
 * real-time jobs, preview jobs up to a step, next and recurring runs of a job definition, and
 * parameter setup for index rebuilds. The start methods take a job definition name, an optional
 * DataSet, step parameters and a generic string, and return an IntegrationJob.
 */
namespace Jalnotec.Core.Plugins.Integration
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IIntegrationJobSchedulingService : IDependency
    {
        /// <summary>
        /// Only the batch method takes a scheduleDateTime. It defaults to null, and runStandalone
        /// defaults to false as it does on the real-time method.
        /// </summary>
        IntegrationJob ScheduleBatchIntegrationJob(string jobDefinitionName, DataSet initialDataSet = null, Collection<JobDefinitionStepParameter> parameters = null, string genericParameter = null, DateTime? scheduleDateTime = null, bool runStandalone = false);

        IntegrationJob RunRealTimeIntegrationJob(string jobDefinitionName, DataSet initialDataSet = null, Collection<JobDefinitionStepParameter> parameters = null, string genericParameter = null, bool runStandalone = false);

        /// <summary>
        /// Unlike the other start methods, this one takes no DataSet or generic parameter, and
        /// previewStepSequence is required.
        /// </summary>
        IntegrationJob RunPreviewIntegrationJob(string jobDefinitionName, int previewStepSequence, Collection<JobDefinitionStepParameter> parameters = null);

        /// <summary>
        /// currentDateTime is a DateTimeOffset, so the reference time keeps its offset from UTC.
        /// </summary>
        void ScheduleNextJob(JobDefinition jobDefinition, DateTimeOffset currentDateTime);

        /// <summary>
        /// lookUpWebsite defaults to false, so callers get the non-lookup behaviour unless they
        /// pass true.
        /// </summary>
        void ScheduleRecurringJob(JobDefinition jobDefinition, DateTimeOffset currentDateTime, bool lookUpWebsite = false);

        /// <summary>
        ///  To use this function, IntegrationContext.ExecutingWebsiteId must be set to the website being indexed.
        /// </summary>
        /// <param name="jobDefinitionParameters">Product|Category|Spec|SmartForm</param>
        /// <param name="options">Include/Exclude features of the rebuild</param>
        /// <returns>The built IntegrationJobParameter's</returns>
        ICollection<IntegrationJobParameter> PrepareRebuildIndexJobParameters(ICollection<JobDefinitionParameter> jobDefinitionParameters, RebuildIndexOptions options);
    }
}
