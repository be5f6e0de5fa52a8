/*
 * Holds the settings for one integration site and makes the calls the broker needs against that
 * site through two clients, a REST client and a WCF client. Initialize must run first: it sets up
 * REST, then WCF, and only fails when neither can connect. Most operations try REST when that
 * client exists, log a warning if it throws, and then repeat the same call through WCF with the
 * stored user name and password. A few REST-only calls do nothing when no REST client exists. The
 * class also builds per-connection folders for archive and delta data sets under the application's
 * base directory.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.HttpUserAgent;
using Jalnotec.WIS.Broker.Service_References.RestApiClient;
using Jalnotec.WIS.Broker.Service_References.RestApiClient.Dtos;
using Jalnotec.WIS.Broker.WebIntegrationService;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Jalnotec.WIS.Broker
{
    /// <summary>
    /// The class is also XML-serialized: Uri properties are ignored and saved through their string
    /// twins, and both clients are excluded.
    /// </summary>
    [Serializable]
    public class SiteConnection
    {
        /// <summary>
        /// Log lines are written under the logger named for WindowsIntegrationBroker, not for this
        /// class.
        /// </summary>
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(Plugins.WindowsIntegrationBroker));

        public string IntegrationConnectionName { get; set; }

        public bool EnableRealTimeThread { get; set; }

        [XmlIgnore]
        public Uri Url { get; set; }

        [XmlElement("Url")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string UrlString
        {
            get { return Url?.ToString(); }
            // An empty or null string clears Url; any other value must parse as an absolute Uri or
            // the setter throws.
            set { Url = string.IsNullOrEmpty(value) ? null : new Uri(value); }
        }

        public string UserName { get; set; }

        public string Password { get; set; }

        public double BatchTimerInterval { get; set; }

        public double RealTimeTimerInterval { get; set; }

        [XmlIgnore]
        public Uri ProxyUrl { get; set; }

        [XmlElement("ProxyUrl")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ProxyUrlString
        {
            get { return ProxyUrl?.ToString(); }
            set { ProxyUrl = string.IsNullOrEmpty(value) ? null : new Uri(value); }
        }

        public string ProxyUserName { get; set; }

        public string ProxyPassword { get; set; }

        public string DllFolder { get; set; }

        public int MaxBlockSize { get; set; }

        public bool IsActive { get; set; }

        public bool DebugEnabled { get; set; }

        /// <summary>
        /// Set by InitializeWcfConnection; the WCF fallback calls in this class go through it.
        /// </summary>
        [XmlIgnore]
        private IWebIntegrationService IntegrationServiceClient { get; set; }

        /// <summary>
        /// Stays null when the REST connection could not be set up, which sends every call with a
        /// fallback straight to WCF.
        /// </summary>
        [XmlIgnore]
        private IRestApiClient RestApiClient { get; set; }

        /// <summary>
        /// Path.Combine returns DllFolder itself when it is already a rooted path.
        /// </summary>
        public string GetDllFolderFullPath(string startupFolder)
        {
            return Path.Combine(startupFolder, DllFolder);
        }

        public virtual Dictionary<string, string> GetProcessedFileJobs()
        {
            // The WCF form identifies the caller by machine name, connection name and credentials.
            return this.IntegrationServiceClient.GetProcessedFileJobs(Dns.GetHostName(), IntegrationConnectionName, UserName, Password);
        }

        public virtual IList<GetProcessedFileJobsDto> GetProcessedFileJobDtos()
        {
            if (this.RestApiClient != null)
            {
                try
                {
                    return this.RestApiClient.GetProcessedFileJobDtos(IntegrationConnectionName).ToList();
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient GetProcessedFileJobs request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            // Fallback path: the WCF dictionary maps each processed file name to a comma-joined
            // settings string.
            var processedFileJobs = GetProcessedFileJobs();
            var result = new List<GetProcessedFileJobsDto>();

            foreach (var processedFileJob in processedFileJobs)
            {
                // The value must have at least four fields with a numeric second one, e.g.
                // "Archive,30,Done,x" gives folder "Archive", 30 retention days, status "Done" and
                // url "x"; fewer fields or a non-number throws.
                var split = processedFileJob.Value.Split(',');
                result.Add(new GetProcessedFileJobsDto
                {
                    ArchiveFolder = split[0],
                    ArchiveRetentionDays = int.Parse(split[1]),
                    Status = split[2],
                    Url = split[3],
                    IntegrationJobId = null,
                    ProcessedFileName = processedFileJob.Key
                });
            }

            return result;
        }

        public void SetFileProcessedForIntegrationJobs(IList<Guid> integrationJobIds)
        {
            // An empty list makes no request at all.
            if (!integrationJobIds.Any())
            {
                return;
            }

            // REST only: with no REST client the call is skipped and there is no WCF fallback.
            this.RestApiClient?.SetFileProcessedForIntegrationJobs(integrationJobIds);
        }

        public void SetDeltaDataSetProcessedForIntegrationJobs(IList<Guid> integrationJobIds)
        {
            // Also REST only, but an empty list is still sent.
            this.RestApiClient?.SetDeltaDataSetProcessedForIntegrationJobs(integrationJobIds);
        }

        public virtual IEnumerable<string> GetProcessedDeltaDataSetJobs()
        {
            return this.IntegrationServiceClient.GetProcessedDeltaDataSetJobs(Dns.GetHostName(), IntegrationConnectionName, UserName, Password);
        }

        public virtual IEnumerable<ProcessedDeltaDataSetJobsDto> GetProcessedDeltaDataSetJobDtos()
        {
            if (this.RestApiClient != null)
            {
                try
                {
                    return this.RestApiClient.GetProcessedDeltaDataSetJobNames(IntegrationConnectionName);
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient GetProcessedDeltaDataSetJobs request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            // The WCF answer has job names only, so each DTO gets a null IntegrationJobId.
            return GetProcessedDeltaDataSetJobs().Select(o => new ProcessedDeltaDataSetJobsDto
            {
                IntegrationJobId = null,
                JobName = o
            });
        }

        public virtual bool ThresholdReached(string integrationJobId)
        {
            if (this.RestApiClient != null)
            {
                try
                {
                    return this.RestApiClient.ThresholdReached(integrationJobId);
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient ThresholdReached request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            // Also reached when REST is missing, and when the REST call threw.
            return this.IntegrationServiceClient.ThresholdReached(integrationJobId, UserName, Password);
        }

        /// <summary>
        /// A single REST attempt with WCF fallback; exceptions from the WCF call reach
        /// AddLogMessage, which retries.
        /// </summary>
        private bool CallAddLogMessage(string integrationJobId, IntegrationJobLogType jobLogType, string message)
        {
            if (this.RestApiClient != null)
            {
                try
                {
                    return this.RestApiClient.AddLogMessage(integrationJobId, jobLogType, message);
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient AddLogMessage request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            return this.IntegrationServiceClient.AddLogMessage(integrationJobId, jobLogType, message, UserName, Password);
        }

        public virtual bool AddLogMessage(string integrationJobId, IntegrationJobLogType jobLogType, string message)
        {
            const int maxAttempts = 3;
            // The counter rises only in the catch block, so a success on any try returns right
            // away.
            for (var i = 0; ;)
            {
                try
                {
                    return CallAddLogMessage(integrationJobId, jobLogType, message);
                }
                catch (Exception)
                {
                    ++i;

                    if (i < maxAttempts)
                    {
                        // Waits 250 ms between tries, giving three tries in all before giving up.
                        Thread.Sleep(TimeSpan.FromMilliseconds(500 / 2));
                        continue;
                    }

                    // After the third failure, Info and Debug messages are dropped and reported as
                    // sent, so low-level logging never stops a job.
                    if ((jobLogType == IntegrationJobLogType.Info) || (jobLogType == IntegrationJobLogType.Debug))
                    {
                        return true;
                    }

                    // Other log types, such as errors, pass the last exception to the caller.
                    throw;
                }
            }
        }

        public virtual void ProcessIntegrationJobResults(string integrationJobId, DataSet dataSet)
        {
            // A REST success returns at once; without the return the results would also go to WCF.
            if (this.RestApiClient != null)
            {
                try
                {
                    this.RestApiClient.ProcessIntegrationJobResults(integrationJobId, dataSet);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient ProcessIntegrationJobResults request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            this.IntegrationServiceClient.ProcessIntegrationJobResults(integrationJobId, dataSet, UserName, Password);
        }

        public virtual void ProcessIntegrationJobResultsByChunks(string integrationJobId, byte[] value, ChunkMetadataDto chunkMetadataDto)
        {
            if (this.RestApiClient != null)
            {
                try
                {
                    this.RestApiClient.ProcessIntegrationJobResultsByChunks(integrationJobId, value, chunkMetadataDto);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient ProcessIntegrationJobResultsByChunks request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            this.IntegrationServiceClient.ProcessIntegrationJobResultsByChunks(integrationJobId, value, chunkMetadataDto, UserName, Password);
        }

        public virtual void ProcessIntegrationJobFailure(string integrationJobId, string failureMessage)
        {
            if (this.RestApiClient != null)
            {
                try
                {
                    this.RestApiClient.ProcessIntegrationJobFailure(integrationJobId, failureMessage);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient ProcessIntegrationJobFailure request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            this.IntegrationServiceClient.ProcessIntegrationJobFailure(integrationJobId, failureMessage, UserName, Password);
        }

        public virtual IntegrationJob GetIntegrationJob(bool realTime)
        {
            if (this.RestApiClient != null)
            {
                try
                {
                    var integrationJobId = this.RestApiClient.GetIntegrationJobId(realTime, IntegrationConnectionName);

                    // No pending job is a normal answer: null is returned without trying WCF.
                    if (integrationJobId == null)
                    {
                        return null;
                    }

                    // The id is turned into a full job by a second REST request.
                    return this.RestApiClient.GetPreProcessedIntegrationJob(integrationJobId.Value);
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient GetIntegrationJob request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            return this.IntegrationServiceClient.GetIntegrationJob(realTime, Dns.GetHostName(), IntegrationConnectionName, UserName, Password);
        }

        public virtual IEnumerable<string> TransformS3Paths(IEnumerable<string> fullNames)
        {
            // The names are taken into an array once, so the same array can go to REST and then to
            // WCF.
            var names = fullNames.ToArray(); // to avoid multiple enumeration

            if (this.RestApiClient != null)
            {
                try
                {
                    return this.RestApiClient.TransformS3Paths(names);
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient GetIntegrationJob request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            return this.IntegrationServiceClient.TransformS3Paths(names, UserName, Password);
        }

        public virtual async Task<IEnumerable<string>> TransformS3PathsAsync(IEnumerable<string> fullNames)
        {
            var names = fullNames.ToArray(); // to avoid multiple enumeration

            if (this.RestApiClient != null)
            {
                try
                {
                    // The REST call here runs synchronously; only the WCF fallback is awaited.
                    return this.RestApiClient.TransformS3Paths(names);
                }
                catch (Exception ex)
                {
                    Logger.Warn("RestApiClient GetIntegrationJob request was failed with: " + ex.GetFullErrorMessage() + ". Stack trace: " + ex.StackTrace);
                }
            }

            return await this.IntegrationServiceClient.TransformS3PathsAsync(names, UserName, Password);
        }

        public virtual void Initialize(WindowsIntegrationServiceDto windowsIntegrationServiceDto)
        {
            // REST must be set up first, because the WCF setup checks RestApiClient to decide
            // whether a total WCF failure is fatal.
            InitializeRestConnection(windowsIntegrationServiceDto);
            InitializeWcfConnection(windowsIntegrationServiceDto);
        }

        protected virtual void InitializeConnection(string endPoint, BasicHttpBinding binding, WindowsIntegrationServiceDto windowsIntegrationServiceDto)
        {
            // An https endpoint needs transport security on the binding, otherwise the channel
            // would try plain HTTP.
            if (endPoint.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            }

            var address = new EndpointAddress(endPoint);
            var integrationServiceClient = new WebIntegrationServiceClient(binding, address);

            // Every WCF request carries a fixed user agent added by this endpoint behaviour.
            integrationServiceClient.ChannelFactory.Endpoint.Behaviors.Add(new HttpUserAgentEndpointBehavior("JalnotecCommerceWindowsIntegrationService"));
            // Registers this service over WCF; a throw here is what makes the caller try the next
            // endpoint.
            integrationServiceClient.InitializeWindowsIntegrationService(windowsIntegrationServiceDto, UserName, Password);

            // The client is stored only after registration worked, so a failed attempt never
            // replaces it.
            this.IntegrationServiceClient = integrationServiceClient;
        }

        protected virtual void InitializeWcfConnection(WindowsIntegrationServiceDto windowsIntegrationServiceDto)
        {
            string endpoint = null;
            // The base always ends with one slash, whether or not Url had a trailing slash.
            var baseUrl = UrlString.TrimEnd('/') + "/";

            try
            {
                endpoint = baseUrl + "Integration/Integration.svc/secure";
                // The binding name refers to a configuration entry, so the settings come from the
                // application's config file.
                var binding = new BasicHttpBinding("secureHttpBinding_IWebIntegrationService");
                Logger.Info("Trying to connect to endpoint: " + endpoint);
                InitializeConnection(endpoint, binding, windowsIntegrationServiceDto);
            }
            catch
            {
                try
                {
                    Logger.Warn("Could not connect to endpoint: " + endpoint + ".");
                    // Second try: the basic endpoint with the basic binding.
                    endpoint = baseUrl + "Integration/Integration.svc/basic";
                    var binding = new BasicHttpBinding("basicHttpBinding_IWebIntegrationService");
                    Logger.Info("Trying to connect to endpoint: " + endpoint);
                    InitializeConnection(endpoint, binding, windowsIntegrationServiceDto);
                }
                catch
                {
                    try
                    {
                        Logger.Warn("Could not connect to endpoint: " + endpoint + ".");
                        // Last try: the bare service address, again with the basic binding.
                        endpoint = baseUrl + "Integration/Integration.svc";
                        var binding = new BasicHttpBinding("basicHttpBinding_IWebIntegrationService");
                        Logger.Info("Trying to connect to endpoint: " + endpoint);
                        InitializeConnection(endpoint, binding, windowsIntegrationServiceDto);
                    }
                    catch
                    {
                        // When REST is available the WCF failure is swallowed,
                        // IntegrationServiceClient keeps its earlier value, and calls use REST.
                        if (this.RestApiClient == null)
                        {
                            // no REST connection and all WCF connections failed
                            IsActive = false;
                            // With neither transport working the site is marked inactive before
                            // the error is passed on.
                            throw;
                        }
                    }
                }
            }
            Logger.Info("Successfully connected to endpoint " + endpoint);
        }

        protected virtual void InitializeRestConnection(WindowsIntegrationServiceDto windowsIntegrationServiceDto)
        {
            var endpoint = UrlString;

            if (!endpoint.EndsWith('/'))
            {
                endpoint += "/";
            }

            // For a Url ending in "/site" the REST base becomes "/site/api/internal/integration/".
            endpoint += "api/internal/integration/";

            Logger.Info("Trying to connect to rest endpoint: " + endpoint);

            try
            {
                this.RestApiClient = new RestApiClient(endpoint, DebugEnabled, Logger);
                // Registration runs in the same try, so a failure here also discards the client
                // below.
                this.RestApiClient.InitializeWindowsIntegrationService(windowsIntegrationServiceDto, UserName, Password, Dns.GetHostName());
                Logger.Info("Successfully connected to rest endpoint: " + endpoint);
            }
            catch
            {
                Logger.Warn("Could not connect to endpoint: " + endpoint + ".");
                // Clearing the client makes every later call use only WCF.
                this.RestApiClient = null;
            }
        }

        public virtual string GetArchiveDataSetDirectory()
        {
            // Plain concatenation with a backslash gives a folder named after the connection under
            // the application's base directory, created if missing before the path is returned.
            var tenantArchiveDataSetDirectory = AppDomain.CurrentDomain.BaseDirectory + IntegrationConnectionName + "\\ArchiveDataSets";
            new DirectoryInfo(tenantArchiveDataSetDirectory).CreateIfDoesNotExist();
            return tenantArchiveDataSetDirectory;
        }

        public virtual string GetDeltaDataSetDirectory()
        {
            // Same layout as the archive folder, ending in DeltaDataSets.
            var tenantDeltaDataSetDirectory = AppDomain.CurrentDomain.BaseDirectory + IntegrationConnectionName + "\\DeltaDataSets";
            new DirectoryInfo(tenantDeltaDataSetDirectory).CreateIfDoesNotExist();
            return tenantDeltaDataSetDirectory;
        }
    }
}
