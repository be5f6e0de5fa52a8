/*
 * Declares the logger an integration job writes to: one method per severity level, each in a plain
 * form and in a form that also takes a job definition step, plus a bool-returning add, a threshold
 * check and an obsolete add that takes the job explicitly.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Enums;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IJobLogger
    {
        /// <summary>
        /// Any code that calls this obsolete overload gets a warning pointing it to the level-named
        /// methods below.
        /// </summary>
        [Obsolete("Use IntegrationJobLogType specific methods instead.")]
        void AddLogMessage(IntegrationJob integrationJob, IntegrationJobLogType jobLogType, string message);

        void LogMissingLookup(string message, LookupErrorHandlingType lookupErrorHandling);

        void Debug(string message);

        void DebugOrInfo(string message, bool logAsDebug);

        void Info(string message);

        void Warning(string message);

        void Error(string message);

        void Fatal(string message);

        void Debug(string message, JobDefinitionStep jobDefinitionStep);

        void DebugOrInfo(string message, JobDefinitionStep jobDefinitionStep, bool logAsDebug);

        void Info(string message, JobDefinitionStep jobDefinitionStep);

        void Warning(string message, JobDefinitionStep jobDefinitionStep);

        void Error(string message, JobDefinitionStep jobDefinitionStep);

        void Fatal(string message, JobDefinitionStep jobDefinitionStep);

        bool TryAddLogMessage(IntegrationJobLogType jobLogType, string message);

        bool ThresholdReached();
    }
}
