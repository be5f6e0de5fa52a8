/*
 * Links a website to a language under the natural key WebsiteId then LanguageId, and adds two
 * flags for that pairing: IsDefault and IsLive.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    [Table("WebSiteLanguage")]
    public class WebsiteLanguage : EntityBase, IWebsiteLanguage
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid LanguageId { get; set; }

        /// <summary>
        /// The flags belong to the pairing, so one language can be the default on one website and
        /// not on another.
        /// </summary>
        public virtual bool IsDefault { get; set; }

        public virtual bool IsLive { get; set; }

        public virtual Language Language { get; set; }

        public virtual Website Website { get; set; }
    }
}
