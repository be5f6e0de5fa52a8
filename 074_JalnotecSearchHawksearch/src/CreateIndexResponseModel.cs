using System.Net.Http;

namespace Jalnotec.Search.Hawksearch
{
    /// <summary>
    /// Outcome of a create-index call, kept together with the raw HTTP reply.
    /// </summary>
    public class CreateIndexResponseModel
    {
        /// <summary>
        /// If we successfully call the Create Index endpoint.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Describes the error, if any, that we got from the call to the Create Index endpoint.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The name of the created index, if all goes well. 
        /// </summary>
        public string IndexName { get; set; } = string.Empty;

        /// <summary>
        /// Kept next to the parsed fields. IndexName starts as an empty string rather than null
        /// until it is set.
        /// </summary>
        public HttpResponseMessage HttpResponse { get; set; }
    }
}
