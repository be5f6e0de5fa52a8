using System;
using System.Collections.Generic;

namespace Jalnotec.Configurator.Services.Dtos
{
    /// <summary>
    /// One page of a configuration and the options on it.
    /// </summary>
    public class ConfigurationPageDto
    {
        public ConfigurationPageDto()
        {
            // Options start as an empty list, never null.
            ConfigurationOptions = new List<ConfigurationOptionDto>();
        }

        public Guid ProductId { get; set; }

        public Guid ConfigurationId { get; set; }

        public Guid ConfigurationPageId { get; set; }

        public int PageNumber { get; set; }

        /// <summary>
        /// Page name has any leading zeroes removed and once zeroes are removed anything that is not a character or digit is removed.
        /// </summary>
        public string BrowserFriendlyPageName { get; set; }

        public IList<ConfigurationOptionDto> ConfigurationOptions { get; set; }

        /// <summary>
        /// Marks a page that belongs to a subconfiguration rather than to the top-level
        /// configuration.
        /// </summary>
        public bool IsSubConfigurationPage { get; set; }

        /// <summary>
        /// When true, the page's controls are shown but cannot be edited.
        /// </summary>
        public bool IsAllControlsDisabled { get; set; }
    }
}
