/*
 * Declares the delete step of an integration job. It works from the job, its step, the model type,
 * the DataTable and a logger, plus the processed-record tracker that supplies keys for deletion.
 * The second overload also takes string parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces
{
    public interface IDeleteProcessor : IDependency
    {
        void Execute(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep, IProcessedRecordService processedRecordService, Type modelType, DataTable table, IJobLogger jobLogger);
        void Execute(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep, IProcessedRecordService processedRecordService, Type modelType, DataTable table, IJobLogger jobLogger, IDictionary<string, string> additionalParameters);
    }
}
