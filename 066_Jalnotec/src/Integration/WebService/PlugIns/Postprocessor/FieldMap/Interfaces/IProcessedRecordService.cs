/*
 * Declares a tracker of the database keys handled in a run, each paired with an optional dataset
 * key. It can create and drop its store, test for a key, and list keys by whether a dataset key is
 * present.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces
{
    public interface IProcessedRecordService : IDisposable
    {
        void InsertIntoRecordTrackingTable(Guid databaseKey, Guid? datasetKey);
        List<Guid> GetRecordsForDeletionProcess();
        bool DoesKeyExistInRecordTrackingTable(Guid databaseKey);
        void CreateRecordTrackingTable();
        void DropRecordTrackingTable();
        List<Guid> GetAddedRecordsForDeletionProcess();
    }
}
