/*
 * Sends manufacturer, supplier and part records taken from DataRow objects to a remote REST
 * service, and looks up or checks the Ids that service assigns. Each public method builds a
 * resource URI from EndpointAddress and, for writes, a string dictionary of fields. It then hands
 * off to one of four protected helpers, which build a request with CreateRequest, send it through
 * a client from HttpClientProvider and read the status code. Token and EndpointAddress are shared
 * state read on every request, so both must be set before the first call. Create methods return
 * the raw response body, Get*Id methods return the first matching Id or an empty string, and
 * update methods return nothing on success.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.ThreePlenish
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using System.Threading.Tasks;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.ThreePlenish.Interfaces;
    using Newtonsoft.Json;

    public class ThreePlenishService : IThreePlenishService
    {
        private readonly HttpClientProvider httpClientProvider;

        /// <summary>
        /// Resolves the provider through DependencyLocator.Current at construction time, so the
        /// locator must already be configured when this constructor runs; the other constructor
        /// takes the provider directly.
        /// </summary>
        public ThreePlenishService()
            : this(DependencyLocator.Current.GetInstance<HttpClientProvider>())
        {
        }

        public ThreePlenishService(HttpClientProvider httpClientProvider)
        {
            this.httpClientProvider = httpClientProvider;
        }

        /// <summary>
        /// Goes out as the value of a custom "Token" header. CreateRequest reads it each time it
        /// builds a request, so a change affects only later requests.
        /// </summary>
        public string Token { get; set; }

        public string EndpointAddress { get; set; }

        /// <summary>
        /// Updates a manufacturer.
        /// </summary>
        public virtual Task UpdateManufacturerAsync(DataRow dataRow, string manufacturerId)
        {
            // The Id is appended as given, without escaping, unlike the query values in the Get*Id
            // methods.
            string serviceUri = EndpointAddress + "/manufacturers/" + manufacturerId;

            string name = dataRow.Field<string>("Name");

            var properties = new Dictionary<string, string>
            {
                {"Name", name},
            };

            return this.PatchDataToServiceAsync(serviceUri, properties);
        }

        /// <summary>
        /// Updates a part.
        /// </summary>
        public virtual Task UpdatePartAsync(DataRow dataRow, string partId, string supplierId, string manufacturerId)
        {
            string serviceUri = EndpointAddress + "/parts/" + partId;

            string erpNumber = dataRow.Field<string>("ErpNumber");
            // A blank description or model number is sent as "-" instead of an empty value.
            string shortDescription = dataRow.Field<string>("ShortDescription").IsBlank() ? "-" : dataRow.Field<string>("ShortDescription");
            // The price is formatted with the invariant culture, so the text does not depend on the
            // server's regional settings: 1234.5 always goes out as "1234.5".
            string listPrice = dataRow.Field<decimal>("BasicListPrice").ToString(System.Globalization.CultureInfo.InvariantCulture);
            string modelNumber = dataRow.Field<string>("ModelNumber").IsBlank() ? "-" : dataRow.Field<string>("ModelNumber");

            // The keys become JSON property names, and the full set is sent on each update. Active
            // is always sent as "yes".
            var properties = new Dictionary<string, string>
            {
                {"ProductId", erpNumber},
                {"Active", "yes"},
                {"Description", shortDescription},
                {"ListPrice", listPrice},
                {"ModelNumber", modelNumber},
                {"ManufacturerId", manufacturerId},
                {"SupplierId", supplierId},
            };

            return this.PatchDataToServiceAsync(serviceUri, properties);
        }

        /// <summary>
        /// Updates a supplier.
        /// </summary>
        public virtual Task UpdateSupplierAsync(DataRow dataRow, string supplierId)
        {
            string serviceUri = EndpointAddress + "/suppliers/" + supplierId;

            string name = dataRow.Field<string>("Name");
            string vendorNumber = dataRow.Field<string>("VendorNumber");

            var properties = new Dictionary<string, string>
            {
                {"Name", name},
                {"Active", "yes"},
                {"AccountNumber", vendorNumber},
            };

            return this.PatchDataToServiceAsync(serviceUri, properties);
        }

        /// <summary>
        /// Creates a manufacturer.
        /// </summary>
        public virtual Task<string> CreateManufacturerAsync(DataRow dataRow)
        {
            string serviceUri = EndpointAddress + "/manufacturers";

            string name = dataRow.Field<string>("Name");

            var properties = new Dictionary<string, string>
            {
                {"Name", name},
            };

            // The response body is returned as unparsed text, so callers must extract any new Id
            // themselves.
            return this.PostDataToServiceAsync(serviceUri, properties);
        }

        /// <summary>
        /// Creates a part.
        /// </summary>
        public virtual Task<string> CreatePartAsync(DataRow dataRow, string supplierId, string manufacturerId)
        {
            string serviceUri = EndpointAddress + "/parts";

            // Uses the same column-to-property mapping as UpdatePartAsync; keep the two in step
            // when fields change.
            var erpNumber = dataRow.Field<string>("ErpNumber");
            var shortDescription = dataRow.Field<string>("ShortDescription").IsBlank() ? "-" : dataRow.Field<string>("ShortDescription");
            var listPrice = dataRow.Field<decimal>("BasicListPrice").ToString(System.Globalization.CultureInfo.InvariantCulture);
            var modelNumber = dataRow.Field<string>("ModelNumber").IsBlank() ? "-" : dataRow.Field<string>("ModelNumber");

            var properties = new Dictionary<string, string>
            {
                {"ProductId", erpNumber},
                {"Active", "yes"},
                {"Description", shortDescription},
                {"ListPrice", listPrice},
                {"SupplierId", supplierId},
                {"ManufacturerId", manufacturerId},
                {"ModelNumber", modelNumber},
            };

            return this.PostDataToServiceAsync(serviceUri, properties);
        }

        /// <summary>
        /// Creates a supplier.
        /// </summary>
        public virtual Task<string> CreateSupplierAsync(DataRow dataRow)
        {
            string serviceUri = EndpointAddress + "/suppliers";

            string name = dataRow.Field<string>("Name");
            string vendorNumber = dataRow.Field<string>("VendorNumber");

            var properties = new Dictionary<string, string>
            {
                {"Name", name},
                {"Active", "yes"},
                {"AccountNumber", vendorNumber},
            };

            return this.PostDataToServiceAsync(serviceUri, properties);
        }

        /// <summary>
        /// Gets a manufacturer Id in the vendor system.
        /// </summary>
        public virtual async Task<string> GetManufacturerIdAsync(string vendorName)
        {
            // The name is URL encoded, so a name containing "&", "#" or spaces does not change the
            // query sent to the service.
            string serviceUri = EndpointAddress + "/manufacturers?Name=" + Uri.EscapeDataString(vendorName ?? string.Empty);

            // Failures in the request arrive here as DataException. The JSON is read dynamically,
            // so a response without an Items array fails at run time with a binder exception
            // rather than at compile time.
            dynamic records = JsonConvert.DeserializeObject(await this.GetDataFromServiceAsync(serviceUri));

            // Only the first match is used; for example, {"Items":[{"Id":42},{"Id":57}]} yields
            // "42", and {"Items":[]} yields "".
            return (records.Items.Count > 0) ? records.Items[0].Id.ToString() : string.Empty;
        }

        /// <summary>
        /// Gets a part Id in the vendor system.
        /// </summary>
        public virtual async Task<string> GetPartIdAsync(string erpNumber)
        {
            // Filters on the ERP number, which is the value CreatePartAsync and UpdatePartAsync
            // send as ProductId.
            string serviceUri = EndpointAddress + "/parts?ProductId=" + Uri.EscapeDataString(erpNumber ?? string.Empty);

            dynamic records = JsonConvert.DeserializeObject(await this.GetDataFromServiceAsync(serviceUri));

            return (records.Items.Count > 0) ? records.Items[0].Id.ToString() : string.Empty;
        }

        /// <summary>
        /// Gets a supplier Id in the vendor system.
        /// </summary>
        public virtual async Task<string> GetSupplierIdAsync(string vendorName)
        {
            string serviceUri = EndpointAddress + "/suppliers?Name=" + Uri.EscapeDataString(vendorName ?? string.Empty);

            dynamic records = JsonConvert.DeserializeObject(await this.GetDataFromServiceAsync(serviceUri));

            return (records.Items.Count > 0) ? records.Items[0].Id.ToString() : string.Empty;
        }

        /// <summary>
        /// Determines if a three plenish supplier Id exists.
        /// </summary>
        public virtual Task<bool> SupplierIdExistsAsync(string threePlenishSupplierId)
        {
            // The Id becomes a path segment without escaping.
            string serviceUri = EndpointAddress + "/suppliers/" + threePlenishSupplierId;
     
            return this.CheckToSeeIfRecordExistsFromServiceAsync(serviceUri);
        }

        /// <summary>
        /// Determines if a three plenish manufacturer Id exists.
        /// </summary>
        public virtual Task<bool> ManufacturerIdExistsAsync(string threePlenishManufacturerId)
        {
            string serviceUri = EndpointAddress + "/manufacturers/" + threePlenishManufacturerId;

            return this.CheckToSeeIfRecordExistsFromServiceAsync(serviceUri);
        }

        /// <summary>
        /// Determines if a three plenish part Id exists.
        /// </summary>
        public virtual Task<bool> PartIdExistsAsync(string threePlenishPartId)
        {
            string serviceUri = EndpointAddress + "/parts/" + threePlenishPartId;

            return this.CheckToSeeIfRecordExistsFromServiceAsync(serviceUri);
        }

        /// <summary>
        /// Creates a web request.
        /// </summary>
        private HttpRequestMessage CreateRequest(HttpMethod httpMethod, bool acceptJson, IDictionary<string, string> data = null)
        {
            var request = new HttpRequestMessage
            {
                Method = httpMethod,
            };
            request.Headers.Add("Token", this.Token);

            if (acceptJson)
            {
                // Only reads ask for JSON; writes pass false and send no Accept header.
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            }

            if (data != null)
            {
                // Newtonsoft serializes the dictionary as a flat JSON object, e.g.
                // {"Name":"X1","Active":"yes"}. StringContent sets the Content-Type to
                // application/json with a UTF-8 charset.
                request.Content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
            }

            return request;
        }

        /// <summary>
        /// Gets data from the service.
        /// </summary>
        protected virtual async Task<string> GetDataFromServiceAsync(string serviceUri)
        {
            try
            {
                var requestMessage = this.CreateRequest(HttpMethod.Get, true);
                requestMessage.RequestUri = new Uri(serviceUri);

                // Reads pass a 30-second timeout to the provider; the write helpers use the
                // overload without one.
                var httpClient = this.httpClientProvider.GetHttpClient(new Uri(this.EndpointAddress), TimeSpan.FromSeconds(30));
                var result = await httpClient.SendAsync(requestMessage);

                // A non-success status returns an empty string instead of throwing, and the status
                // code itself is discarded.
                return result.IsSuccessStatusCode ? await result.Content.ReadAsStringAsync() : string.Empty;
            }
            catch (Exception ex)
            {
                string errorMessage = ExceptionMessageHelper.GetFullErrorMessage(ex);
                // Invalid URIs, send errors and timeouts are all rethrown as DataException, with
                // the requested URI put ahead of the full message.
                throw new DataException("There was a problem posting to the endpoint using address: " + serviceUri + ". " + errorMessage);
            }
        }

        /// <summary>
        /// Determines if a record exists in the service.
        /// </summary>
        protected virtual async Task<bool> CheckToSeeIfRecordExistsFromServiceAsync(string serviceUri)
        {
            // There is no try/catch here, so send failures and URI errors reach the caller
            // unchanged rather than as DataException.
            var requestMessage = this.CreateRequest(HttpMethod.Get, true);
            requestMessage.RequestUri = new Uri(serviceUri);

            var httpClient = this.httpClientProvider.GetHttpClient(new Uri(this.EndpointAddress), TimeSpan.FromSeconds(30));
            var result = await httpClient.SendAsync(requestMessage);

            // Any non-success status, whether 404 or 500, yields false, so a server error reads
            // the same as a missing record.
            return result.IsSuccessStatusCode;
        }

        /// <summary>
        /// Posts data to the service.
        /// </summary>
        protected virtual async Task<string> PostDataToServiceAsync(string serviceUri, IDictionary<string, string> properties)
        {
            try
            {
                var requestMessage = this.CreateRequest(HttpMethod.Post, false, properties);
                requestMessage.RequestUri = new Uri(serviceUri);

                var httpClient = this.httpClientProvider.GetHttpClient(new Uri(this.EndpointAddress));
                var result = await httpClient.SendAsync(requestMessage);

                if (result.IsSuccessStatusCode)
                {
                    return await result.Content.ReadAsStringAsync();
                }

                // This is thrown inside the try, so the catch below wraps it again. The final
                // message is the URI text followed by GetFullErrorMessage applied to this
                // exception, which carries the reason phrase.
                throw new DataException(result.ReasonPhrase);
            }
            catch (Exception ex)
            {
                string errorMessage = ExceptionMessageHelper.GetFullErrorMessage(ex);
                throw new DataException("There was a problem posting to the endpoint using address: " + serviceUri + ". " + errorMessage);
            }
        }

        /// <summary>
        /// Patches data to service.
        /// </summary>
        protected virtual async Task PatchDataToServiceAsync(string serviceUri, IDictionary<string, string> properties)
        {
            try
            {
                // Sends a PUT carrying every property built by the caller, not only the changed
                // ones.
                var requestMessage = this.CreateRequest(HttpMethod.Put, false, properties);
                requestMessage.RequestUri = new Uri(serviceUri);

                var httpClient = this.httpClientProvider.GetHttpClient(new Uri(this.EndpointAddress));
                var result = await httpClient.SendAsync(requestMessage);

                if (!result.IsSuccessStatusCode)
                {
                    // Like the POST path, this exception is caught below and rewrapped with the
                    // URI. A successful response body is not read.
                    throw new DataException(result.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                string errorMessage = ExceptionMessageHelper.GetFullErrorMessage(ex);
                throw new DataException("There was a problem posting to the endpoint using address: " + serviceUri + ". " + errorMessage);
            }
        }
    }
}
