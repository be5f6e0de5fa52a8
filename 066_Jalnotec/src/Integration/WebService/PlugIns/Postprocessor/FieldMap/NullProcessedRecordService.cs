/*
 * A do-nothing record tracker. Inserts, create, drop and dispose have no effect, no key is ever
 * reported as existing, and both deletion lists come back empty, so callers run the same calls
 * with nothing tracked.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
    public sealed class NullProcessedRecordService : IProcessedRecordService
    {
        public void Dispose() { /*intended empty*/ }
        public void InsertIntoRecordTrackingTable(Guid databaseKey, Guid? datasetKey) { /*intended empty*/ }
        /// <summary>
        /// A new list is returned on each call, so a caller that changes it affects no other
        /// caller.
        /// </summary>
        public List<Guid> GetRecordsForDeletionProcess() => new List<Guid>();
        public bool DoesKeyExistInRecordTrackingTable(Guid databaseKey) => false;
        public void CreateRecordTrackingTable() { /*intended empty*/ }
        public void DropRecordTrackingTable() { /*intended empty*/ }
        public List<Guid> GetAddedRecordsForDeletionProcess() => new List<Guid>();
    }
}
