/*
 * IntegrationStart reads the site connections (from SiteConnections.xml in the startup folder when
 * none are given). For each active one it registers every concrete IIntegrationProcessor in the
 * shared Unity container under a short name, describes them to the site and starts one-shot
 * polling timers. Each tick runs ProcessNextIntegrationJob, which fetches a job and passes its
 * results through ProcessJobSteps, optionally ProcessDeltaDataSet, then ArchiveDataSet and
 * SendResults. Processors resolve by the names registered at start, so IntegrationStart must run
 * first; it also sets StartupFolder. The timers list is the state that timer threads and
 * IntegrationStop share.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Xml.Serialization;
    using Jalnotec.Common.Extensions;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.WebIntegrationService;
    using log4net;
    using Unity;

    /// <summary>
    /// Runs the integration jobs of each site connection: registers the integration processors with
    /// the site, then polls it for jobs on the connection's timers, runs each job's steps through
    /// the processor its definition names and sends the results (or the failure) back.
    /// </summary>
    public class WindowsIntegrationBroker : IWindowsIntegrationBroker
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(WindowsIntegrationBroker));

        /// <summary>
        /// Stripped from the front of a processor's type name to form its registration name, so a
        /// type IntegrationProcessorExcel is registered, and named by job definitions, as "Excel".
        /// </summary>
        private const string ProcessorPrefix = "IntegrationProcessor";

        /// <summary>
        /// Every live timer. A timer rearms itself only while it is in this list, and all access
        /// takes a lock on the list, since Elapsed handlers run on pool threads.
        /// </summary>
        private readonly List<Timer> timers = new List<Timer>();

        public WindowsIntegrationBroker(IUnityContainer unityContainer, IDataSetStorage dataSetStorage)
        {
            this.UnityContainer = unityContainer;
            this.DataSetStorage = dataSetStorage;
        }

        protected IUnityContainer UnityContainer { get; }

        protected IDataSetStorage DataSetStorage { get; }

        /// <summary>
        /// Set by IntegrationStart; GetCustomAssemblies resolves each connection's DLL folder
        /// against it, so it is null before the first start.
        /// </summary>
        protected string StartupFolder { get; set; }

        public static string GetFullErrorMessage(Exception exception)
        {
            return exception.GetFullErrorMessage();
        }

        public virtual IEnumerable<SiteConnection> LoadSiteConnections(string siteConnectionsFileName)
        {
            using (var reader = File.OpenRead(siteConnectionsFileName))
            {
                // The file's root must be the XmlSerializer form of a SiteConnection list; a
                // missing file throws from OpenRead.
                return (List<SiteConnection>)new XmlSerializer(typeof(List<SiteConnection>)).Deserialize(reader);
            }
        }

        public virtual IEnumerable<WindowsIntegrationServiceDto> IntegrationStart(string startupFolder, IEnumerable<SiteConnection> siteConnections, bool startProcessingThreads = true)
        {
            this.StartupFolder = startupFolder;
            // Only null falls back to the file; an empty list given by the caller starts nothing.
            siteConnections = siteConnections ?? this.LoadSiteConnections(Path.Combine(startupFolder, "SiteConnections.xml"));
            var result = new List<WindowsIntegrationServiceDto>();
            foreach (var siteConnection in siteConnections.Where(o => o.IsActive))
            {
                // Distinct drops an assembly named by both sources, such as the broker's own when
                // its name starts with Jalnotec.WIS., so no type is registered twice; the filter
                // keeps concrete classes only.
                var processorTypes = this.GetStandardAssemblies().Concat(this.GetCustomAssemblies(siteConnection)).Distinct()
                    .SelectMany(GetLoadableTypes)
                    .Where(o => o.IsClass && !o.IsAbstract && typeof(IIntegrationProcessor).IsAssignableFrom(o))
                    .ToList();
                foreach (var processorType in processorTypes)
                {
                    // The container is shared by all connections, so a name registered again by a
                    // later connection's assemblies replaces the earlier mapping for every
                    // connection.
                    this.UnityContainer.RegisterType(typeof(IIntegrationProcessor), processorType, GetProcessorName(processorType));
                }

                // The service Version is the broker assembly's, while each processor reports the
                // version of the assembly it came from.
                var windowsIntegrationServiceDto = new WindowsIntegrationServiceDto
                {
                    ConnectionName = siteConnection.IntegrationConnectionName,
                    Version = typeof(WindowsIntegrationBroker).Assembly.GetName().Version.ToString(),
                    IntegrationProcessorDtos = processorTypes.Select(o => new IntegrationProcessorDto
                    {
                        Name = GetProcessorName(o),
                        FullName = o.FullName,
                        InterfaceName = nameof(IIntegrationProcessor),
                        Version = o.Assembly.GetName().Version.ToString()
                    }).ToArray()
                };

                try
                {
                    // On failure the connection gets no result entry and no timers, but its
                    // processors stay registered, since registration came first.
                    siteConnection.Initialize(windowsIntegrationServiceDto);
                }
                catch (Exception ex)
                {
                    Logger.Error("Unable to connect to " + siteConnection.UrlString + " for " + siteConnection.IntegrationConnectionName + ": " + GetFullErrorMessage(ex));
                    continue;
                }

                result.Add(windowsIntegrationServiceDto);
                // With false, the connections are only registered and initialized; nothing polls
                // them.
                if (startProcessingThreads)
                {
                    // The batch timer always runs; the real-time one only when the connection
                    // enables it, and each keeps its own interval.
                    this.StartTimer(siteConnection, false, siteConnection.BatchTimerInterval);
                    if (siteConnection.EnableRealTimeThread)
                    {
                        this.StartTimer(siteConnection, true, siteConnection.RealTimeTimerInterval);
                    }
                }
            }

            return result;
        }

        public virtual void IntegrationStop()
        {
            lock (this.timers)
            {
                // Dispose stops any pending tick; clearing the list also stops a handler that is
                // already running from restarting its timer, because it checks membership under
                // this same lock.
                this.timers.ForEach(o => o.Dispose());
                this.timers.Clear();
            }
        }

        public virtual DataSet ProcessJobSteps(SiteConnection siteConnection, IntegrationJob integrationJob)
        {
            var jobDefinition = integrationJob.JobDefinition;
            // Null steps count as none, which yields an empty DataSet; ordering by Sequence fixes
            // the slot each step's result lands in.
            var steps = (jobDefinition.JobDefinitionSteps ?? new JobDefinitionStep[0]).OrderBy(o => o.Sequence).ToList();
            // One slot per step, so results merge in Sequence order even when the steps finish out
            // of order in parallel.
            var results = new DataSet[steps.Count];
            Action<int> runStep = i =>
            {
                // The step's override wins over the definition's processor. A blank name, or
                // "None" in any case, gives an empty DataSet. An unregistered name makes Resolve
                // throw, and that failure reaches ProcessNextIntegrationJob's handler.
                var processorName = steps[i].IntegrationProcessorOverride.IsBlank() ? jobDefinition.IntegrationProcessor : steps[i].IntegrationProcessorOverride;
                results[i] = processorName.IsBlank() || processorName.EqualsIgnoreCase("None")
                    ? new DataSet()
                    : this.UnityContainer.Resolve<IIntegrationProcessor>(processorName).Execute(siteConnection, integrationJob, steps[i]);
            };

            if (jobDefinition.RunStepsInParallel)
            {
                // Exceptions from steps come back together as an AggregateException once the
                // started steps end.
                Parallel.For(0, steps.Count, runStep);
            }
            else
            {
                for (var i = 0; i < steps.Count; i++)
                {
                    runStep(i);
                }
            }

            var dataSet = new DataSet();
            // A processor that returns null adds nothing to the merge.
            foreach (var result in results.Where(o => o != null))
            {
                // Tables with the same name are combined; where a primary key is defined, a later
                // step's row replaces an earlier one with the same key.
                dataSet.Merge(result);
            }

            return dataSet;
        }

        /// <summary>
        /// Keeps only the rows that changed since the job's last run, and adds the rows that
        /// disappeared as deleted rows; the full set is kept for the next run.
        /// </summary>
        public virtual DataSet ProcessDeltaDataSet(SiteConnection siteConnection, IntegrationJob integrationJob, DataSet integrationDataSet)
        {
            // One snapshot file per job definition Id, in the connection's delta directory.
            var previousFile = Path.Combine(siteConnection.GetDeltaDataSetDirectory(), integrationJob.JobDefinition.Id + ".xml");
            var previous = new DataSet();
            if (File.Exists(previousFile))
            {
                using (var stream = File.OpenRead(previousFile))
                {
                    // Reading the schema restores column types, so values convert to the same key
                    // strings as in the current run.
                    previous.ReadXml(stream, XmlReadMode.ReadSchema);
                }
            }

            // Saved before the comparison, so the next run compares against this full set whatever
            // happens later in this run.
            using (var stream = File.Create(previousFile))
            {
                integrationDataSet.WriteXml(stream, XmlWriteMode.WriteSchema);
            }

            var delta = integrationDataSet.Copy();
            foreach (DataTable table in delta.Tables)
            {
                var previousRows = previous.Tables.Contains(table.TableName)
                    ? previous.Tables[table.TableName].Rows.Cast<DataRow>().ToList()
                    : new List<DataRow>();
                // A row's key covers all of its values. If the previous run had (1, "a") and this
                // run has (1, "b"), the keys differ, so the delta keeps (1, "b") and adds (1, "a")
                // as a deleted row.
                var previousKeys = new HashSet<string>(previousRows.Select(RowKey));
                var currentKeys = new HashSet<string>(table.Rows.Cast<DataRow>().Select(RowKey));
                // ToList takes a snapshot first, because rows cannot be removed while the
                // collection is being enumerated; identical duplicate rows all go.
                foreach (var row in table.Rows.Cast<DataRow>().Where(o => previousKeys.Contains(RowKey(o))).ToList())
                {
                    table.Rows.Remove(row);
                }

                foreach (var row in previousRows.Where(o => !currentKeys.Contains(RowKey(o))))
                {
                    // Values are added by position, so the column order must match the previous
                    // snapshot's.
                    var deletedRow = table.Rows.Add(row.ItemArray);
                    // Delete on a newly added row would remove it outright; accepting first makes
                    // Delete leave it in the Deleted state.
                    deletedRow.AcceptChanges();
                    deletedRow.Delete();
                }
            }

            return delta;
        }

        /// <summary>
        /// Writes the results into the connection's archive folder and returns the file's name.
        /// </summary>
        public virtual string ArchiveDataSet(SiteConnection siteConnection, IntegrationJob integrationJob, DataSet results)
        {
            // DataSetStorage picks the path, and File.Create overwrites any file already there.
            var fileName = this.DataSetStorage.GetArchiveFileName(siteConnection, integrationJob);
            using (var stream = File.Create(fileName))
            {
                results.WriteXml(stream, XmlWriteMode.WriteSchema);
            }

            return fileName;
        }

        /// <summary>
        /// Takes one waiting job of the connection, if any, and runs it; its results or its failure go back to the site.
        /// The job runs outside any request: on Mono a pool thread keeps the HttpContext of a request that started on it
        /// and ended on another thread (and a timer's callback runs in the thread's context), so the site's
        /// per-request objects would be that ended request's, disposed with it.
        /// </summary>
        public virtual void ProcessNextIntegrationJob(SiteConnection siteConnection, bool realTime)
        {
            System.Web.HttpContext.Current = null;
            var integrationJob = siteConnection.GetIntegrationJob(realTime);
            // No waiting job; the caller's timer rearms as usual.
            if (integrationJob == null)
            {
                return;
            }

            try
            {
                var results = this.ProcessJobSteps(siteConnection, integrationJob);
                if (integrationJob.JobDefinition.UseDeltaDataSet)
                {
                    // The delta is taken before archiving, so the archive holds exactly what is
                    // sent.
                    results = this.ProcessDeltaDataSet(siteConnection, integrationJob, results);
                }

                this.ArchiveDataSet(siteConnection, integrationJob, results);
                this.SendResults(siteConnection, integrationJob, results);
            }
            catch (Exception ex)
            {
                Logger.Error("Integration job " + integrationJob.JobNumber + " failed: " + GetFullErrorMessage(ex));
                // If reporting the failure also throws, the exception reaches the timer's handler,
                // which logs it.
                siteConnection.ProcessIntegrationJobFailure(integrationJob.Id.ToString(), GetFullErrorMessage(ex));
            }
        }

        protected virtual void SendResults(SiteConnection siteConnection, IntegrationJob integrationJob, DataSet results)
        {
            // Results are chunked only when a positive block size is set, there is at least one
            // table and a disassembler is registered; otherwise the whole set goes in one call.
            if (siteConnection.MaxBlockSize > 0 && results.Tables.Count > 0 && this.UnityContainer.IsRegistered<IChunkDisassembler<DataSet>>())
            {
                var chunks = this.UnityContainer.Resolve<IChunkDisassembler<DataSet>>().Disassemble(results, siteConnection.MaxBlockSize);
                // All chunks share one Id and the same Total, so the site can tell which parts
                // belong together; only Index changes between calls.
                var chunkMetadataDto = new ChunkMetadataDto { Id = Guid.NewGuid(), Total = chunks.Count };
                for (var i = 0; i < chunks.Count; i++)
                {
                    chunkMetadataDto.Index = i;
                    siteConnection.ProcessIntegrationJobResultsByChunks(integrationJob.Id.ToString(), chunks[i], chunkMetadataDto);
                }

                return;
            }

            siteConnection.ProcessIntegrationJobResults(integrationJob.Id.ToString(), results);
        }

        /// <summary>
        /// The processors of the broker's own assembly, and those of any loaded Jalnotec.WIS.* assembly.
        /// </summary>
        protected virtual IEnumerable<Assembly> GetStandardAssemblies()
        {
            // Only assemblies already loaded in the domain are found; the broker's own is appended
            // in case its name does not match.
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(o => o.GetName().Name.StartsWith("Jalnotec.WIS.", StringComparison.OrdinalIgnoreCase))
                .Concat(new[] { typeof(WindowsIntegrationBroker).Assembly });
        }

        /// <summary>
        /// The assemblies in the connection's DLL folder, when it has one.
        /// </summary>
        protected virtual IEnumerable<Assembly> GetCustomAssemblies(SiteConnection siteConnection)
        {
            // A blank DllFolder means no custom assemblies.
            var dllFolder = siteConnection.DllFolder.IsBlank() ? null : siteConnection.GetDllFolderFullPath(this.StartupFolder);
            if (dllFolder == null || !Directory.Exists(dllFolder))
            {
                return Enumerable.Empty<Assembly>();
            }

            // Every DLL in the folder is loaded. A file that cannot be loaded throws out of
            // IntegrationStart, and no later connection is started.
            return Directory.GetFiles(dllFolder, "*.dll").Select(Assembly.LoadFrom).ToList();
        }

        private void StartTimer(SiteConnection siteConnection, bool realTime, double interval)
        {
            // AutoReset off means one tick at a time: the handler restarts the timer after the job
            // ends, so the interval is the gap between runs and runs never overlap. An interval of
            // 0 or less gives 2000 ms.
            var timer = new Timer(interval > 0 ? interval : 2000) { AutoReset = false };
            timer.Elapsed += (sender, e) =>
            {
                try
                {
                    this.ProcessNextIntegrationJob(siteConnection, realTime);
                }
                catch (Exception ex)
                {
                    Logger.Error("Unable to get an integration job for " + siteConnection.IntegrationConnectionName + ": " + GetFullErrorMessage(ex));
                }

                lock (this.timers)
                {
                    // Rearms only while IntegrationStop has not removed the timer.
                    if (this.timers.Contains(timer))
                    {
                        timer.Start();
                    }
                }
            };

            lock (this.timers)
            {
                // Added before the first Start, so the first tick already finds it in the list.
                this.timers.Add(timer);
            }

            timer.Start();
        }

        private static string GetProcessorName(Type processorType)
        {
            // The match is ordinal and case-sensitive; ExcelProcessor keeps its full name.
            return processorType.Name.StartsWith(ProcessorPrefix, StringComparison.Ordinal) ? processorType.Name.Substring(ProcessorPrefix.Length) : processorType.Name;
        }

        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // When some types fail to load, the rest are still used; the null entries are the
                // ones that failed.
                return ex.Types.Where(o => o != null);
            }
        }

        private static string RowKey(DataRow row)
        {
            // Invariant culture keeps numbers and dates the same on every machine. Null and DBNull
            // both convert to an empty string, so they match an empty value.
            return string.Join("\u001f", row.ItemArray.Select(o => Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
