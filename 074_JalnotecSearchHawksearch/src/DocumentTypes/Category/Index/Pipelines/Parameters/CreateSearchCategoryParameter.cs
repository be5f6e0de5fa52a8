/*
 * Carries the inputs the category creation pipes need to build one document: the website, the
 * target language, the default persona and device type used for content lookup, the source
 * category, and the index version.
 */
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using System;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Parameters
{
    public class CreateSearchCategoryParameter : PipeParameterBase
    {
        public CreateSearchCategoryParameter(
            Website website,
            ILanguage language,
            IPersona defaultPersona,
            DeviceType defaultDeviceType,
            Data.Entities.Category indexableCategory,
            Guid version)
        {
            this.Website = website;
            this.Language = language;
            this.DefaultPersona = defaultPersona;
            this.DefaultDeviceType = defaultDeviceType;
            this.IndexableCategory = indexableCategory;
            this.Version = version;
        }

        public Website Website { get; set; }

        public ILanguage Language { get; set; }

        public IPersona DefaultPersona { get; set; }

        /// <summary>
        /// Used together with DefaultPersona to choose the approved content revision whose HTML
        /// becomes the document's Content.
        /// </summary>
        public DeviceType DefaultDeviceType { get; set; }

        public Data.Entities.Category IndexableCategory { get; set; }

        /// <summary>
        /// Copied into the document's Version field by the creation pipe.
        /// </summary>
        public Guid Version { get; set; }
    }
}
