/*
 * Serves the Prometheus default registry as text at api/v1/admin/metrics, behind the metrics
 * credential filter. Each GET collects all registered metrics into a memory stream, rewinds it and
 * sends it as the response body. Any failure is logged and rethrown.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Web.Http;
using Jalnotec.Common.Logging;
using Jalnotec.WebFramework.ApiControllers;
using Prometheus;

namespace Jalnotec.WebFramework.ApiControllers
{
    [RoutePrefix("api/v1/admin/metrics")]
    [MetricsAuthentication]
    public class MetricsController : ApiController
    {
        [Route("", Name = "Metrics")]
        public async System.Threading.Tasks.Task<HttpResponseMessage> GetAsync()
        {
            try
            {
                //Write prometheus values to out stream
                MemoryStream outputStream = new MemoryStream();
                await Metrics.DefaultRegistry.CollectAndExportAsTextAsync(outputStream);
                //Set Stream back to zero
                outputStream.Position = 0;

                //Send stream back to client
                HttpResponseMessage response = this.Request.CreateResponse();
                response.Content = new StreamContent(outputStream);
                return response;
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error(ex.Message, ex);
                // A bare throw keeps the original stack trace and leaves the error response to Web
                // API.
                throw;
            }
        }
    }

}
