/*
 * Input for building one Hawksearch content document. It carries the website, language, persona
 * and device type, their defaults, the item to index and a version Guid.
 */
using System;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Dtos;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Parameters
{
    public class CreateHawksearchContentParameter : PipeParameterBase
    {
        /// <summary>
        /// The constructor does not set PageModel, DefaultLanguage or PageUrlInfo. Callers must
        /// assign them afterwards if they are needed, because CreateHawksearchContent passes all
        /// three on to the shared content pipeline.
        /// </summary>
        public CreateHawksearchContentParameter(
           Website website,
           Language language,
           Persona persona,
           Persona defaultPersona,
           DeviceType deviceType,
           DeviceType defaultDeviceType,
           SearchIndexableContentItem indexableContentItem,
           Guid version)
        {
            Website = website;
            Language = language;
            Persona = persona;
            DefaultPersona = defaultPersona;
            DeviceType = deviceType;
            DefaultDeviceType = defaultDeviceType;
            IndexableContentItem = indexableContentItem;
            Version = version;
        }

        public Website Website { get; set; }

        public Language Language { get; set; }

        public Persona Persona { get; set; }

        public Persona DefaultPersona { get; set; }

        public DeviceType DeviceType { get; set; }

        public DeviceType DefaultDeviceType { get; set; }

        public SearchIndexableContentItem IndexableContentItem { get; set; }

        /// <summary>
        /// A single version Guid is given to the shared content pipeline for each document built
        /// from this parameter.
        /// </summary>
        public Guid Version { get; set; }
        
        /// <summary>
        /// Set by property assignment only.
        /// </summary>
        public PageModelDto PageModel { get; set; }

        public Language DefaultLanguage { get; set; }

        public PageUrl PageUrlInfo { get; set; }    
    }
}
