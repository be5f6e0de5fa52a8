/*
 * Carries one website, language, persona and device type combination, plus their defaults, an
 * optional IndexableContentItem and an index Version into the CreateElasticsearchContent pipe. The
 * constructor fills every property except the last three, so callers must set those through their
 * setters. All properties stay mutable.
 */
using System;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Dtos;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index.Pipelines.Parameters
{
    /// <summary>Pipeline parameter for Pipe CreateElasticsearchContent.</summary>
    public class CreateElasticsearchContentParameter : PipeParameterBase
    {
        public CreateElasticsearchContentParameter(
            Website website,
            Language language,
            Persona persona,
            Persona defaultPersona,
            DeviceType deviceType,
            DeviceType defaultDeviceType,
            IndexableContentItem indexableContentItem,
            Guid version)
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

        public IndexableContentItem IndexableContentItem { get; set; }

        public Guid Version { get; set; }
        /// <summary>
        /// PageModel, DefaultLanguage and PageUrlInfo are read only when IndexableContentItem is
        /// null. PageModel and PageUrlInfo must then be set, because that path dereferences them.
        /// DefaultLanguage may stay null; language fallback is then skipped.
        /// </summary>
        public PageModelDto PageModel { get; set; }
        public Language DefaultLanguage { get; set; }
        public PageUrl PageUrlInfo { get; set; }
    }
}
