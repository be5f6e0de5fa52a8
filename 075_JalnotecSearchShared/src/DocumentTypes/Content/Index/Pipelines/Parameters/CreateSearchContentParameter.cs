/*
 * Bundles everything one search-content document is built from: website, requested and default
 * language, persona and device type, the item to index or a page model with its URL info, and a
 * version. The CreateSearchContent pipes choose their path by whether IndexableContentItem is
 * null. They fall back to the default values when the requested ones have no match.
 */
using System;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Dtos;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters
{
    public class CreateSearchContentParameter : PipeParameterBase
    {
        /// <summary>
        /// defaultLangauge is the third argument but is stored in DefaultLanguage. The default
        /// persona and device type each follow their requested counterpart, and every value is
        /// stored as passed.
        /// </summary>
        public CreateSearchContentParameter(Website website, Language language, Language defaultLangauge, Persona persona, Persona defaultPersona, DeviceType deviceType, DeviceType defaultDeviceType, SearchIndexableContentItem indexableContentItem, Guid version, PageModelDto pageModel, PageUrl pageUrlInfo)
        {
            Website = website;
            Language = language;
            Persona = persona;
            DefaultPersona = defaultPersona;
            DeviceType = deviceType;
            DefaultDeviceType = defaultDeviceType;
            IndexableContentItem = indexableContentItem;
            Version = version;
            PageModel = pageModel;
            DefaultLanguage = defaultLangauge;
            PageUrlInfo = pageUrlInfo;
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

        public Language DefaultLanguage { get; set; }

        public PageUrl PageUrlInfo { get; set; }
    }
}
