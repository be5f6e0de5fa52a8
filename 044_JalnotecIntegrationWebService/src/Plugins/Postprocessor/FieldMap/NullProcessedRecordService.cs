/*
 * Fulfils the processed-record tracker contract without any storage. Every write and table
 * operation returns at once, a key lookup always answers false, and the deletion list is always a
 * new empty list. Callers can therefore run the same tracking code path with no database behind
 * it.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
    // This record tracker does nothing
    public class NullProcessedRecordService : IProcessedRecordService
    {
        public void Dispose()
        {
        }

        public void InsertIntoRecordTrackingTable(Guid databaseKey, Guid? datasetKey)
        {
        }

        public List<Guid> GetRecordsForDeletionProcess()
        {
            return new List<Guid>();
        }

        public bool DoesKeyExistInRecordTrackingTable(Guid databaseKey)
        {
            return false;
        }

        public void CreateRecordTrackingTable()
        {
        }

        public void DropRecordTrackingTable()
        {
        }
    }
}
