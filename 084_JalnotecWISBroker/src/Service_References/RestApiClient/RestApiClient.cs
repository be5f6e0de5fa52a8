/*
 * Sends each broker call to a REST endpoint as a JSON POST, where the endpoint is the calling
 * method's name appended to baseUrl. Most public methods build their params through GetBaseParams,
 * which stamps in the host name and credentials saved by InitializeWindowsIntegrationService. That
 * call must therefore succeed first; until then those values are null and are left out of the
 * JSON. SendMessage serializes the request, blocks on SendMessageAsync, and turns a success body
 * into the result type or an error body into an exception. SendMessageAsync retries network-level
 * failures and, when debugging is on, logs traffic with passwords masked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.WebIntegrationService;
using log4net;
using Newtonsoft.Json;

namespace Jalnotec.WIS.Broker.Service_References.RestApiClient
{
    internal class RestApiClient : IRestApiClient
    {
        private string baseUrl;
        private bool debugEnabled;
        private ILog logger;
        /// <summary>
        /// One HttpClient is shared by all instances. The five-minute timeout applies to each
        /// attempt, and the Accept header asks for JSON.
        /// </summary>
        private static HttpClient HttpClient { get; } = new HttpClient
            {
                Timeout = TimeSpan.FromMinutes(5),
                DefaultRequestHeaders =
                {
                    Accept = { new MediaTypeWithQualityHeaderValue("application/json") }
                },
            };

        public RestApiClient(string baseUrl, bool debugEnabled, ILog logger)
        {
            this.baseUrl = baseUrl;
            this.debugEnabled = debugEnabled;
            this.logger = logger;
        }

        /// <summary>
        /// These are set only after a successful initialization and are read by GetBaseParams for
        /// every later request.
        /// </summary>
        private string UserName { get; set; }
        private string Password { get; set; }
        private string HostName { get; set; }

        public Plugin[] InitializeWindowsIntegrationService(
            WindowsIntegrationServiceDto wiServiceDto,
            string userName,
            string password,
            string hostName)
        {
            // This is built directly rather than through GetBaseParams, so the host name is not
            // sent; it is only stored after the call returns.
            var apiRequest = new InitializeWindowsIntegrationServiceParams
            {
                WiServiceDto = wiServiceDto,
                UserName = userName,
                Password = password
            };

            var result = SendMessage<Plugin[]>(apiRequest, nameof(InitializeWindowsIntegrationService));
            // These are assigned after SendMessage, which throws on failure, so a failed
            // initialization leaves the earlier values in place.
            HostName = hostName;
            UserName = userName;
            Password = password;

            return result;
        }

        public Guid? GetIntegrationJobId(bool realTime, string connectionName)
        {
            var apiRequest = this.GetBaseParams<GetIntegrationJobIdParams>();
            apiRequest.ConnectionName = connectionName;
            apiRequest.RealTime = realTime;

            return SendMessage<Guid?>(apiRequest, nameof(GetIntegrationJobId));
        }

        public IntegrationJob GetPreProcessedIntegrationJob(Guid integrationJobId)
        {
            var apiRequest = this.GetBaseParams<GetPreProcessedIntegrationJobParams>();
            apiRequest.IntegrationJobId = integrationJobId;

            return SendMessage<IntegrationJob>(apiRequest, nameof(GetPreProcessedIntegrationJob));
        }

        public IList<Dtos.ProcessedDeltaDataSetJobsDto> GetProcessedDeltaDataSetJobNames(string connectionName)
        {
            var apiRequest = this.GetBaseParams<GetProcessedDeltaDataSetJobNamesParams>();
            apiRequest.ConnectionName = connectionName;

            return SendMessage<List<Dtos.ProcessedDeltaDataSetJobsDto>>(apiRequest, nameof(GetProcessedDeltaDataSetJobNames));
        }

        public void SetDeltaDataSetProcessedForIntegrationJobs(IList<Guid> integrationJobIds)
        {
            var apiRequest = this.GetBaseParams<SetDeltaDataSetProcessedForIntegrationJobsParams>();
            apiRequest.IntegrationJobIds = integrationJobIds;

            SendMessage(apiRequest, nameof(SetDeltaDataSetProcessedForIntegrationJobs));
        }

        public IList<Dtos.GetProcessedFileJobsDto> GetProcessedFileJobDtos(string connectionName)
        {
            var apiRequest = this.GetBaseParams<GetProcessedFileJobDtosParams>();
            apiRequest.ConnectionName = connectionName;

            return SendMessage<List<Dtos.GetProcessedFileJobsDto>>(apiRequest, nameof(GetProcessedFileJobDtos));
        }

        public void SetFileProcessedForIntegrationJobs(IList<Guid> integrationJobIds)
        {
            var apiRequest = this.GetBaseParams<SetFileProcessedForIntegrationJobsParams>();
            apiRequest.IntegrationJobIds = integrationJobIds;

            SendMessage(apiRequest, nameof(SetFileProcessedForIntegrationJobs));
        }

        public void ProcessIntegrationJobResults(string integrationJobId, DataSet dataSet)
        {
            var apiRequest = this.GetBaseParams<ProcessIntegrationJobResultsParams>();
            apiRequest.IntegrationJobId = integrationJobId;
            apiRequest.DataSet = dataSet;

            SendMessage(apiRequest, nameof(ProcessIntegrationJobResults));
        }

        public void ProcessIntegrationJobResultsByChunks(string integrationJobId, byte[] value, ChunkMetadataDto chunkMetadataDto)
        {
            var apiRequest = this.GetBaseParams<ProcessIntegrationJobResultsByChunksParams>();
            apiRequest.IntegrationJobId = integrationJobId;
            apiRequest.Value = value;
            apiRequest.ChunkMetadataDto = chunkMetadataDto;

            SendMessage(apiRequest, nameof(ProcessIntegrationJobResultsByChunks));
        }

        public void ProcessIntegrationJobFailure(
            string integrationJobId,
            string failureMessage)
        {
            var apiRequest = this.GetBaseParams<ProcessIntegrationJobFailureParams>();
            apiRequest.IntegrationJobId = integrationJobId;
            apiRequest.FailureMessage = failureMessage;

            SendMessage(apiRequest, nameof(ProcessIntegrationJobFailure));
        }

        public bool AddLogMessage(
            string integrationJobId,
            IntegrationJobLogType jobLogType,
            string message)
        {
            var apiRequest = this.GetBaseParams<AddLogMessageParams>();
            apiRequest.IntegrationJobId = integrationJobId;
            apiRequest.JobLogType = jobLogType;
            apiRequest.Message = message;

            return SendMessage<bool>(apiRequest, nameof(AddLogMessage));
        }

        public bool ThresholdReached(string integrationJobId)
        {
            var apiRequest = this.GetBaseParams<ThresholdReachedParams>();
            apiRequest.IntegrationJobId = integrationJobId;

            return SendMessage<bool>(apiRequest, nameof(ThresholdReached));
        }

        public IList<string> TransformS3Paths(IList<string> paths)
        {
            var apiRequest = this.GetBaseParams<TransformS3PathsParams>();
            apiRequest.Paths = paths;

            // The server's string array is returned as the IList.
            return SendMessage<string[]>(apiRequest, nameof(TransformS3Paths));
        }

        private T SendMessage<T>(
            object apiRequest,
            string url)
        {
            var requestContent = SerializeRequest(apiRequest);

            // Blocks the calling thread until the request completes. GetResult rethrows the
            // original exception rather than an AggregateException.
            var response = SendMessageAsync(requestContent, url).ConfigureAwait(false).GetAwaiter().GetResult();
            var responseContent = response.Item1;
            var isSuccessStatusCode = response.Item2;

            if (isSuccessStatusCode)
            {
                // For example, a success body of "true" becomes true for SendMessage<bool>, while
                // the void overload parses the body into object and drops it.
                return JsonConvert.DeserializeObject<T>(responseContent);
            }

            ErrorResponse errorResponse;
            try
            {
                // A non-success body that is not valid JSON, such as an HTML error page, ends up
                // as a plain Exception carrying the raw body text.
                errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(responseContent);
            }
            catch (Exception)
            {
                throw new Exception(responseContent);
            }

            // For example, Message "An error has occurred." and ExceptionMessage "Job not found"
            // give "An error has occurred.: Job not found. StackTrace: " followed by the trace.
            throw new DataException(errorResponse.Message + ": " + errorResponse.ExceptionMessage + ". StackTrace: " + errorResponse.StackTrace);
        }

        private void SendMessage(
            object apiRequest,
            string url)
        {
            // A failed call to a void endpoint throws just like the typed overload.
            SendMessage<object>(apiRequest, url);
        }

        private async Task<(string, bool)> SendMessageAsync(string requestString, string url)
        {
            // No separator is added, so baseUrl must end exactly where the method name should
            // start.
            url = this.baseUrl + url;

            if (this.debugEnabled)
            {
                this.logger.Info("Rest API request to " + url + ": " + MaskPassword(requestString));
            }

            HttpResponseMessage response;

            // tries counts failed attempts. The first three failures are logged and retried, so at
            // most four attempts are made.
            var tries = 0;
            while (true)
            {
                // A fresh request message is built for each attempt, because HttpClient will not
                // send the same message instance twice.
                var httpRequest = new HttpRequestMessage(HttpMethod.Post, url)
                    {
                        Content = new StringContent(requestString, Encoding.UTF8, "application/json"),
                    };

                try
                {
                    response = await HttpClient.SendAsync(httpRequest);
                }
                catch (Exception e)
                {
                    // Only exceptions, such as connection failures or timeouts, are retried; any
                    // HTTP response, even one with an error status, ends the loop.
                    if (tries < 3)
                    {
                        this.logger.Error($"Rest API request to {url} was failed: {e.Message} {e.InnerException?.Message} {e.InnerException?.InnerException?.Message}.");
                        // The one-second pause between attempts blocks the thread rather than
                        // awaiting.
                        Thread.Sleep(TimeSpan.FromSeconds(1));
                        tries++;
                        continue;
                    }

                    // After the fourth failure, the exception propagates with its original stack.
                    throw;
                }

                break;
            }

            var responseContent = await response.Content.ReadAsStringAsync();
            if (this.debugEnabled)
            {
                // Response bodies are logged without masking.
                this.logger.Info($"Rest API response from {url}: {responseContent}");
            }

            return (responseContent, response.IsSuccessStatusCode);
        }

        private static string MaskPassword(string requestString)
        {
            if (string.IsNullOrEmpty(requestString))
            {
                return requestString;
            }

            // Matches the JSON string after "Password", allowing escaped characters, and relies on
            // SerializeRequest's compact output having no space after the colon. For example,
            // {"Password":"a\"b"} becomes {"Password":"***"}.
            return Regex.Replace(requestString, "\"Password\":\"(?:[^\"\\\\]|\\\\.)*\"", "\"Password\":\"***\"");
        }

        private static string SerializeRequest(object request)
        {
            var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DefaultValueHandling = DefaultValueHandling.Include,
                };

            return JsonConvert.SerializeObject(request, Formatting.None, settings);
        }

        private T GetBaseParams<T>() where T : BaseRestParams, new()
        {
            // Each request gets the values current at call time, and all three are null until
            // initialization succeeds.
            var request = new T
                {
                    ComputerName = HostName,
                    UserName = UserName,
                    Password = Password,
                };

            return request;
        }
    }
}
