/*
 * Entity for a language, with LanguageCode as its natural key field, along with its description,
 * culture code, image path and content flags. It also implements the ILanguage and IEntityDto
 * interfaces, so the entity itself can be passed wherever those are expected. Its WebsiteLanguages
 * collection links it to the websites that use it.
 */
namespace Jalnotec.Data.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;

    [Table("Language")]
    public class Language : EntityBase, Dtos.Interfaces.ILanguage, IEntityDto
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string LanguageCode { get; set; } = string.Empty;

        /// <summary>
        /// Description is the only field here marked AllowTranslation.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string AlternateLanguages { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ImageFilePath { get; set; } = string.Empty;

        public virtual bool HasDeviceSpecificContent { get; set; }

        public virtual bool HasPersonaSpecificContent { get; set; }

        /// <summary>
        /// Nothing in this class limits IsDefault to one language; any number of rows can have it
        /// set.
        /// </summary>
        public virtual bool IsDefault { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CultureCode { get; set; } = string.Empty;

        /// <summary>
        /// Has neither Required nor StringLength, so null passes validation; the default is the
        /// Left member name.
        /// </summary>
        public virtual string CurrencyPositioning { get; set; } = CurrencyPositioningType.Left.ToString();

        public virtual ICollection<WebsiteLanguage> WebsiteLanguages { get; set; } = new HashSet<WebsiteLanguage>();
    }
}
