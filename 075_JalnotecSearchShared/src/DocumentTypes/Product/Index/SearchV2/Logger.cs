/*
 * Writes progress messages through a caller-supplied callback, each prefixed with the time since
 * the logger was created, e.g. "00:01:05.250| ...". The query helpers compare a built collection's
 * size with the rows the DeduperRecord read in its current result set. They must be called after
 * that set is enumerated and before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2
{
    internal sealed class Logger
    {
        private readonly Action<string> log;
        private readonly Stopwatch timer;

        public Logger(Action<string> log)
        {
            this.log = log;
            timer = Stopwatch.StartNew();
        }

        public void Log(string message) => log($"{timer.Elapsed:hh\\:mm\\:ss\\.fff}| {message}");

        /// <summary>
        /// Integer division to megabytes, e.g. 1,610,612,736 paged bytes logs as 1536 MB.
        /// </summary>
        public void LogMemoryUsed() => Log($"{Process.GetCurrentProcess().PagedMemorySize64 / 1024 / 1024} MB process memory used.");

        public void LogMemoryUsed(string message) => Log($"{Process.GetCurrentProcess().PagedMemorySize64 / 1024 / 1024} MB process memory used {message}.");

        private void LogQuery(string name, int count, DeduperRecord deduper)
        {
            // The short form is used when each row produced one item; otherwise both counts are
            // shown, as after grouping or filtering.
            if (count == deduper.RecordsReadInSet)
            {
                Log($"{name}: {count:#,##0}.");
                return;
            }

            Log($"{name}: {count:#,##0} of {deduper.RecordsReadInSet:#,##0} query results.");
        }

        public void LogQuery<T>(ICollection<T> collection, string name, DeduperRecord deduper)
        {
            LogQuery(name, collection.Count, deduper);
        }

        public void LogQuery<TKey, TValue>(Dictionary<TKey, TValue[]> dictionary, string name, DeduperRecord deduper)
        {
            // Counts array elements, not keys, so the total is comparable with one item per row.
            LogQuery(name, dictionary.Values.Sum(v => v.Length), deduper);
        }
    }
}
