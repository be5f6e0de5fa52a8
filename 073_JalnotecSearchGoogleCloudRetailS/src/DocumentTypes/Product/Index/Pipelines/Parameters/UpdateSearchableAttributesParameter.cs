/*
 * Holds the website, language and project id that the searchable-attributes pipeline works with;
 * each property takes its documentation from the settings field it mirrors.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.GoogleCloudRetailSearch.Settings;

    public sealed class UpdateSearchableAttributesParameter : PipeParameterBase
    {
        /// <inheritdoc cref="NorsaViaSearchSettings.Website"/>
        public string Website { get; set; }

        /// <inheritdoc cref="NorsaViaSearchSettings.Language"/>
        public string Language { get; set; }

        /// <inheritdoc cref="NorsaViaSearchSettings.ProjectId"/>
        public string OptiProjectId { get; set; }
    }
}
