/*
 * Input to the pipeline that builds one search document for a website, language, persona and
 * device type. The constructor sets that combination, its default persona and device type, the
 * indexable item and the version. PageModel, DefaultLanguage and PageUrlInfo start null and must
 * be set afterwards. When IndexableContentItem is null, the builder reads PageModel and
 * PageUrlInfo instead.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Dtos;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index;
using System;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Parameters
{
    public class CreateElasticsearchContentParameter : PipeParameterBase
    {
        public CreateElasticsearchContentParameter(Website website, Language language, Persona persona, Persona defaultPersona,
            DeviceType deviceType, DeviceType defaultDeviceType, SearchIndexableContentItem indexableContentItem, Guid version)
        {
            this.Website = website;
            this.Language = language;
            this.Persona = persona;
            this.DefaultPersona = defaultPersona;
            this.DeviceType = deviceType;
            this.DefaultDeviceType = defaultDeviceType;
            this.IndexableContentItem = indexableContentItem;
            this.Version = version;
        }

        public Website Website { get; set; }

        public Language Language { get; set; }

        public Persona Persona { get; set; }

        public Persona DefaultPersona { get; set; }

        public DeviceType DeviceType { get; set; }

        public DeviceType DefaultDeviceType { get; set; }

        public SearchIndexableContentItem IndexableContentItem { get; set; }

        public Guid Version { get; set; }

        public PageModelDto PageModel { get; set; }

        /// <summary>
        /// May stay null; the page-model path then looks values up only in the current language.
        /// </summary>
        public Language DefaultLanguage { get; set; }

        public PageUrl PageUrlInfo { get; set; }
    }
}
