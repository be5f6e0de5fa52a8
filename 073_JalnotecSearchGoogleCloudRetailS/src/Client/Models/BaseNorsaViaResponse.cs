namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    /// <summary>
    /// This is for the velvonia commerce search resopone
    /// </summary>
    public class BaseNorsaViaResponse
    {
        /// <summary>
        /// UpdateAttributesConfigResponse derives from this and adds no fields.
        /// </summary>
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
