/*
 * Keeps record tracking in memory for the whole process, keyed by job number and sequence number.
 * Each instance works on the inner dictionary for its own pair, and instances built with the same
 * pair share it. CreateRecordTrackingTable must run before any insert, lookup or listing, or those
 * calls throw ArgumentException. DropRecordTrackingTable discards the pair's entries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
    public sealed class ProcessedRecordService : IProcessedRecordService
    {
        /// <summary>
        /// Static, so it is shared by every instance and thread. The inner value being null or not
        /// is what divides keys between the two deletion lists.
        /// </summary>
        private static readonly ConcurrentDictionary<ValueTuple<int, int>, ConcurrentDictionary<Guid, Guid?>> ProcessedRecords =
            new ConcurrentDictionary<ValueTuple<int, int>, ConcurrentDictionary<Guid, Guid?>>();
        private readonly int _jobNumber;
        private readonly int _sequenceNumber;

        public ProcessedRecordService(int jobNumber, int sequenceNumber, string jobName)
        {
            _jobNumber = jobNumber;
            _sequenceNumber = sequenceNumber;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// TryAdd keeps the first dataset key stored for a database key, and a later insert of the
        /// same key is ignored.
        /// </summary>
        public void InsertIntoRecordTrackingTable(Guid databaseKey, Guid? datasetKey) => GetCurrentProcessedRecordsDictionary().TryAdd(databaseKey, datasetKey);

        public bool DoesKeyExistInRecordTrackingTable(Guid databaseKey) =>
            GetCurrentProcessedRecordsDictionary().ContainsKey(databaseKey);

        /// <summary>
        /// Returns keys stored with a null dataset key. For example, after inserting (A, null) and
        /// (B, X), this returns [A] and the added list returns [B].
        /// </summary>
        public List<Guid> GetRecordsForDeletionProcess() =>
            GetCurrentProcessedRecordsDictionary()
                .Where(o => o.Value == null)
                .Select(o => o.Key)
                .ToList();

        public List<Guid> GetAddedRecordsForDeletionProcess() =>
            GetCurrentProcessedRecordsDictionary()
                .Where(o => o.Value != null)
                .Select(o => o.Key)
                .ToList();

        /// <summary>
        /// TryAdd leaves an existing dictionary and its entries in place, so calling this twice
        /// does not clear tracking.
        /// </summary>
        public void CreateRecordTrackingTable() =>
            ProcessedRecords.TryAdd(new ValueTuple<int, int>(_jobNumber, _sequenceNumber), new ConcurrentDictionary<Guid, Guid?>());

        /// <summary>
        /// After this, every instance with the same pair throws on use until the table is created
        /// again.
        /// </summary>
        public void DropRecordTrackingTable() =>
            ProcessedRecords.TryRemove(new ValueTuple<int, int>(_jobNumber, _sequenceNumber), out _);

        private ConcurrentDictionary<Guid, Guid?> GetCurrentProcessedRecordsDictionary()
        {
            if (!ProcessedRecords.TryGetValue(new ValueTuple<int, int>(_jobNumber, _sequenceNumber),
                    out ConcurrentDictionary<Guid, Guid?> processedRecordsDictionary))
            {
                throw new ArgumentException($@"Processed records dictionary for jobNumber = {_jobNumber} and sequenceNumber = {_sequenceNumber} can't be found.");
            }

            return processedRecordsDictionary;
        }
    }
}
