/*
 * Pushes each attribute's queryable flag to the Google catalog's attributes config. It reads the
 * config for the parameter's language, website and project, and sets SearchableOption on every
 * catalog attribute whose normalized name matches an attribute in the result. It then writes the
 * whole config back. A null config or any exception ends the pipe with a ServerError result.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Pipes.UpdateSearchableAttributes
{
    using System;
    using Google.Cloud.Retail.V2;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services;
    using Jalnotec.Search.GoogleCloudRetailSearch.Client;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Results;
    using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
    using CatalogAttribute = Google.Cloud.Retail.V2.CatalogAttribute;
    using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;

    public sealed class UpdateSearchableAttributes : IPipe<UpdateSearchableAttributesParameter, UpdateSearchableAttributesResult>
    {
        private readonly IGoogleCloudRetailSearchClient client;

        public UpdateSearchableAttributes(
            IGoogleCloudRetailSearchClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// 200 runs after GetSearchableAttributes, so result.Attributes is already filled.
        /// </summary>
        public int Order => 200;

        public UpdateSearchableAttributesResult Execute(IUnitOfWork unitOfWork, UpdateSearchableAttributesParameter parameter, UpdateSearchableAttributesResult result)
        {
            try
            {
                // The read and the write use the same language, website and project, so the config
                // that was read is the one updated.
                var attributeConfig = this.client.Catalog.GetAttributesConfig(new GetAttributesConfigRequest
                {
                    Language = parameter.Language,
                    Website = parameter.Website,
                    OptiProjectId = parameter.OptiProjectId,
                });
                if (attributeConfig == null)
                {
                    return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ServerError, "Could not retrieve Attribute Config");
                }

                foreach (var attribute in result.Attributes)
                {
                    // Prefixes are stripped longest-first because "Field_" is contained in both
                    // other prefixes. For example, "Field_attributes.Color" becomes "Color", then
                    // "color", then goes through GrsFieldName. Replace removes every occurrence,
                    // not only a leading one.
                    var key = attribute.Name.Replace("Field_attributes.", string.Empty).Replace("Field_customProperties.", string.Empty).Replace("Field_", string.Empty).ToCamelCase().GrsFieldName();
                    // Names with no matching catalog attribute are skipped without error and keep
                    // their current option.
                    if (attributeConfig.CatalogAttributes.TryGetValue(key, out CatalogAttribute catalogAttribute))
                    {
                        catalogAttribute.SearchableOption = attribute.IsQueryable ? CatalogAttribute.Types.SearchableOption.SearchableEnabled : CatalogAttribute.Types.SearchableOption.SearchableDisabled;
                    }
                }

                // The fetched config object was changed in place above and is sent back whole.
                this.client.Catalog.UpdateAttributesConfig(new UpdateAttributesConfigRequest
                {
                    Language = parameter.Language,
                    Website = parameter.Website,
                    OptiProjectId = parameter.OptiProjectId,
                    AttributesConfig = attributeConfig
                });
            }
            catch (Exception ex)
            {
                // Failures from either client call or from name handling come back as a
                // ServerError result carrying only the exception message.
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ServerError, ex.Message);
            }

            return result;
        }
    }
}
