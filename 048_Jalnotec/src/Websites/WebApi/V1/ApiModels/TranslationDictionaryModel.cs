using System;
using System.Collections.Generic;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    /// <summary>
    /// Represents a Translation Dictionary API model.
    /// </summary>
    public class TranslationDictionaryModel : IPropertiesDictionary
    {
        /// <summary>
        /// Members are virtual, so a derived type can override any of them; the constructor still
        /// fills Properties before any override runs.
        /// </summary>
        public TranslationDictionaryModel()
        {
            // Properties starts empty rather than null, so entries can be added straight after
            // construction.
            this.Properties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets or sets a Translation Dictionary Keyword.
        /// </summary>
        /// <value>The Translation Dictionary Keyword.</value>
        public virtual string Keyword { get; set; }

        /// <summary>
        /// Gets or sets the source Site Messages System.
        /// </summary>
        /// <value>The Site Messages System.</value>
        public virtual string Source { get; set; }

        /// <summary>
        /// Gets or sets Site Message Translation.
        /// </summary>
        /// <value>The Site Message Translation.</value>
        public virtual string Translation { get; set; }

        /// <summary>
        /// Gets or sets Site Message's Language Identifier.
        /// </summary>
        /// <value>The Site Message's Language Identifier.</value>
        public virtual Guid? LanguageId { get; set; }

        /// <summary>
        /// Gets or sets Site Message's Language Code.
        /// </summary>
        /// <value> Site Message's Language Code.</value>
        public virtual string LanguageCode { get; set; }

        /// <inheritdoc/>
        public Dictionary<string, string> Properties { get; set; }
    }
}
