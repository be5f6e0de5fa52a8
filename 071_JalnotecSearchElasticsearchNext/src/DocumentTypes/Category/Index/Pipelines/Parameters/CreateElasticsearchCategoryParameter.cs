namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters
{
    using System;

    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    /// <summary>Parameters to create an Elasticsearch Category.</summary>
    public class CreateElasticsearchCategoryParameter : PipeParameterBase
    {
        #region Constructors

        /// <summary>
        /// Carries everything the create pipe reads. Persona and device type pick which approved
        /// content revision is indexed, and version tags the document with the target index.
        /// </summary>
        public CreateElasticsearchCategoryParameter(Website website, ILanguage language, IPersona defaultPersona, DeviceType defaultDeviceType, Category indexableCategory, Guid version)
        {
            this.Website = website;
            this.Language = language;
            // Passed with the device type to the content lookup. It only matters when the category
            // has a content manager.
            this.DefaultPersona = defaultPersona;
            this.DefaultDeviceType = defaultDeviceType;
            this.IndexableCategory = indexableCategory;
            // The Guid is copied onto the document's Version field unchanged.
            this.Version = version;
        }

        #endregion

        #region Public Properties

        /// <summary>Is the Website of the Category.</summary>
        public Website Website { get; set; }

        /// <summary>Is the Language of the Category.</summary>
        public ILanguage Language { get; set; }

        /// <summary>Is the default Persona used.</summary>
        public IPersona DefaultPersona { get; set; }

        /// <summary>Is the default DeviceType used.</summary>
        public DeviceType DefaultDeviceType { get; set; }

        /// <summary>Is the category to be indexed.</summary>
        public Category IndexableCategory { get; set; }

        /// <summary>Version of the index to push to.</summary>
        public Guid Version { get; set; }
        #endregion
    }
}
