/*
 * Sends messages to a supplied callback, each prefixed with the time elapsed since the Logger was
 * created, formatted as hours:minutes:seconds.milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2
{
    internal sealed class Logger
    {
        private readonly Action<string> log;
        private readonly Stopwatch timer = Stopwatch.StartNew();

        public Logger(Action<string> log)
            => this.log = log;

        public void Log(string message)
            => log($"{timer.Elapsed:hh\\:mm\\:ss\\.fff}| {message}");

        /// <summary>
        /// Paged memory in whole megabytes by integer division, e.g. 1,610,612,736 bytes gives
        /// 1536.
        /// </summary>
        public void LogMemoryUsed()
            => Log($"{(Process.GetCurrentProcess().PagedMemorySize64 / 1024 / 1024)} MB process memory used.");

        public void LogMemoryUsed(string message)
            => Log($"{(Process.GetCurrentProcess().PagedMemorySize64 / 1024 / 1024)} MB process memory used {message}.");

        private void LogQuery(string name, int count, DeduperRecord deduper)
        {
            // When the count differs from the rows read in the current set, both are shown, e.g.
            // "Items: 950 of 1,000 query results."
            if (count == deduper.RecordsReadInSet)
                Log($"{name}: {count:#,##0}.");
            else
                Log($"{name}: {count:#,##0} of {deduper.RecordsReadInSet:#,##0} query results.");
        }

        public void LogQuery<T>(ICollection<T> collection, string name, DeduperRecord deduper)
            => LogQuery(name, collection.Count, deduper);

        /// <summary>
        /// Counts every array element across all keys, not the number of keys.
        /// </summary>
        public void LogQuery<TKey, TValue>(Dictionary<TKey, TValue[]> dictionary, string name, DeduperRecord deduper)
            where TKey : notnull
            => LogQuery(name, dictionary.Values.Sum(v => v.Length), deduper);
    }
}
