/*
 * Contract for reading and writing a Google Cloud Retail AttributesConfig, offered in both
 * synchronous and async forms. Updates report through UpdateAttributesConfigResponse, which
 * carries Success and Message. GetCurrentAsync returns a plain string.
 */
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using Google.Cloud.Retail.V2;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public interface IGoogleCloudRetailCatalogClient : IDependency
    {
        Task<string> GetCurrentAsync();
        /// <summary>
        /// Read and update requests carry the same website, language and project id fields.
        /// </summary>
        Task<AttributesConfig> GetAttributesConfigAsync(GetAttributesConfigRequest request);
        AttributesConfig GetAttributesConfig(GetAttributesConfigRequest request);
        Task<UpdateAttributesConfigResponse> UpdateAttributesConfigAsync(UpdateAttributesConfigRequest request);
        UpdateAttributesConfigResponse UpdateAttributesConfig(UpdateAttributesConfigRequest request);
    }
}
