using System.Collections.Generic;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    /// <summary>
    /// Represents a Site Message API model.
    /// </summary>
    public class SiteMessageModel : IPropertiesDictionary
    {
        /// <summary>
        /// Callers that replace Properties afterwards can still set it to null, since the setter is
        /// public.
        /// </summary>
        public SiteMessageModel()
        {
            // Properties starts as an empty dictionary, so a new model never has a null Properties
            // and callers can add entries without a null check.
            this.Properties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets or sets a Site Message identifier.
        /// </summary>
        /// <value>The Site Message identifier.</value>
        public string Name { get; set; }

        /// <summary>
        /// Site Message Message
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Site Message's Language Code
        /// </summary>
        public string LanguageCode { get; set; }

        /// <inheritdoc/>
        public Dictionary<string, string> Properties { get; set; }
    }
}
