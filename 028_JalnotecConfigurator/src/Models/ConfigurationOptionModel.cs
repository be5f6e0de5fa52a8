/*
 * Holds one configuration option's settings, as mapped, and routes its selection list and markup
 * to other components. GetSelectionList passes the three comma-separated strings to a new
 * ConfigurationOptionConditionModel on each call, so nothing is cached here. The Generate methods
 * hand this option to the generator that ConfigurationModel returns for the option type. The
 * controller reads Description, DefaultValue, Sequence, HtmlFriendlyName and the selection list
 * for both the DTO and the summary.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Configurator.Models
{
	/// <summary>
	/// One option (question) of a configuration page, mapped from the ConfigurationOption entity. Its selection
	/// list is its own comma-separated values, displays and price adjustments, paired by position.
	/// </summary>
	public class ConfigurationOptionModel
	{
		public Guid Id { get; set; }

		public Guid ConfigurationPageId { get; set; }

		public Guid? ParentId { get; set; }

		/// <summary>
		/// The option of the same page whose Id is ParentId (linked by ConfiguratorMapperProfile).
		/// </summary>
		public ConfigurationOptionModel ParentConfigurationOption { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public string Type { get; set; }

		public string LabelValue { get; set; }

		public string ToolTip { get; set; }

		/// <summary>
		/// Starts the option's Value in the configurator DTO, and stands in for any field missing
		/// from the submitted values.
		/// </summary>
		public string DefaultValue { get; set; }

		/// <summary>
		/// Read only through GetSelectionList, whose entries the summary matches against submitted
		/// values.
		/// </summary>
		public string SelectionListValues { get; set; }

		public string SelectionListDisplays { get; set; }

		public string SelectionListPriceAdjustment { get; set; }

		/// <summary>
		/// Orders options within a page, and becomes the field name when HtmlFriendlyName is blank:
		/// sequence 3 gives "3".
		/// </summary>
		public int Sequence { get; set; }

		public bool IsVisible { get; set; }

		public bool IsRequired { get; set; }

		public int XPosition { get; set; }

		public int YPosition { get; set; }

		public int Height { get; set; }

		public int Width { get; set; }

		public int TextMinLength { get; set; }

		public int TextMaxLength { get; set; }

		public string TextCharacterType { get; set; }

		public string TextValidEntryList { get; set; }

		public bool TextIsMultiline { get; set; }

		public decimal NumberMinValue { get; set; }

		public decimal NumberMaxValue { get; set; }

		public decimal NumberDecimals { get; set; }

		public bool DateCheckRange { get; set; }

		public int DateMaxDaysBack { get; set; }

		public int DateMaxDaysForward { get; set; }

		public string ContainerFileType { get; set; }

		public string ContainerFileLocation { get; set; }

		public string RadioButtonOrientation { get; set; }

		public bool ComboMultiSelect { get; set; }

		public string SubconfigurationPartNumber { get; set; }

		public string ScriptPromptWhen { get; set; }

		public string ScriptOnEntry { get; set; }

		public string ScriptOnLeave { get; set; }

		/// <summary>
		/// Recomputed from Name on every read; two options with the same friendly name would share
		/// one submitted key.
		/// </summary>
		public virtual string HtmlFriendlyName => ConfigurationModel.ToHtmlFriendly(this.Name);

		/// <summary>
		/// A fresh condition model is built on every call, so changes to the three strings take
		/// effect on the next call.
		/// </summary>
		public virtual IList<ConfigurationSelectListModel> GetSelectionList() => new ConfigurationOptionConditionModel
		{
			SelectionListValues = this.SelectionListValues,
			SelectionListDisplays = this.SelectionListDisplays,
			SelectionListPriceAdjustment = this.SelectionListPriceAdjustment
		}.GetSelectionList();

		/// <summary>
		/// Each call fetches the generator for ConfigurationOptionModel from ConfigurationModel;
		/// this class stores none.
		/// </summary>
		public virtual string GenerateHtml() => ConfigurationModel.Generator<ConfigurationOptionModel>().GenerateHtml(this);

		public virtual string GenerateCss() => ConfigurationModel.Generator<ConfigurationOptionModel>().GenerateCss(this);

		public virtual string GenerateJavaScript() => ConfigurationModel.Generator<ConfigurationOptionModel>().GenerateJavaScript(this);
	}
}
