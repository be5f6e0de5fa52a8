/*
 * Declares a service that processes one page of a DataTable into objects of the given model type
 * for a job step. The page starts at startRow and holds pageSize rows. It also takes natural keys,
 * a thread number, a record tracker, the job id and a cancellation token.
 */
using System.Collections.ObjectModel;
using System.Data;
using System;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;
using System.Threading;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces
{
    public interface IDataTableService : ITransientLifetime
    {
        void ProcessDataTable(
            int threadNumber,
            JobDefinitionStep jobDefinitionStep,
            Collection<string> naturalKeys,
            Type modelType,
            DataTable table,
            int startRow,
            int pageSize,
            IProcessedRecordService processedRecordService,
            Guid integrationJobId,
            CancellationToken cancellationToken);
    }
}
