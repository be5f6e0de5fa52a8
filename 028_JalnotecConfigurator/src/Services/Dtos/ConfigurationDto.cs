/*
 * Carries one configuration through the configurator service parameters and results: its ids, the
 * current page index, prices and its pages of options.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Configurator.Services.Dtos
{
    public class ConfigurationDto
    {
        /// <summary>
        /// Only ConfigurationPages gets a starting empty list here; ConfigurationStatuses has none
        /// and stays null until something assigns it.
        /// </summary>
        public ConfigurationDto()
        {
            this.ConfigurationPages = new List<ConfigurationPageDto>();
        }

        public Guid Id { get; set; }

        public Guid ParentProductId { get; set; }

        public Guid ParentConfigurationId { get; set; }

        public Guid OrderLineId { get; set; }

        public int CurrentPageIndex { get; set; }

        /// <summary>
        /// ActualPrice is a read-only view of UnitNetPrice, and RegularPrice is one of
        /// UnitRegularPrice, so setting either unit price changes its alias too.
        /// </summary>
        public decimal ActualPrice 
        {
            get { return this.UnitNetPrice; }
        }

        /// <summary>
        /// Gets the regular price.
        /// </summary>
        /// <value>The regular price.</value>
        public decimal RegularPrice 
        {
            get { return this.UnitRegularPrice; }
        }

        public decimal UnitRegularPrice { get; set; }

        public decimal UnitNetPrice { get; set; }

        /// <summary>
        /// Indicating that the configurator impacted the price
        /// </summary>
        public decimal PriceImpact { get; set; }

		public bool ExecuteScriptOnPricingRequest { get; set; }

		public string ConfiguredNetPriceDisplay { get; set; }
		public string UnitRegularPriceDisplay { get; set; }
        
        public IList<ConfigurationPageDto> ConfigurationPages { get; set; }

        public IList<ConfigurationStatusDto> ConfigurationStatuses { get; set; }
    }
}
