/*
 * Holds one configuration page, as mapped, with its options, and passes its CSS, HTML and
 * JavaScript generation to the generator that ConfigurationModel returns for the page type.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Configurator.Models
{
	/// <summary>
	/// One page of a configuration, mapped from the ConfigurationPage entity; its options' parents are linked by
	/// ConfiguratorMapperProfile.
	/// </summary>
	public class ConfigurationPageModel
	{
		public Guid Id { get; set; }

		public Guid ConfigurationId { get; set; }

		/// <summary>
		/// GetConfigurationModel sorts pages by this number, and the summary orders its rows the
		/// same way.
		/// </summary>
		public int PageNumber { get; set; }

		/// <summary>
		/// Leading zeros are trimmed before the title becomes the browser-friendly page name.
		/// </summary>
		public string PageTitle { get; set; }

		public string ScriptPromptWhen { get; set; }

		public string ScriptOnEntry { get; set; }

		public string ScriptPassFail { get; set; }

		public string ScriptOnLeave { get; set; }

		public bool SkipIfNoInputs { get; set; }

		public bool SkipScriptsIfNoInputs { get; set; }

		public ConfigurationModel Configuration { get; set; }

		/// <summary>
		/// Starts as an empty list, so a page with no options iterates without a null check. Its
		/// order is not guaranteed, and callers sort by Sequence.
		/// </summary>
		public IList<ConfigurationOptionModel> ConfigurationOptions { get; set; } = new List<ConfigurationOptionModel>();

		/// <summary>
		/// Configure joins a page's output as CSS, then HTML, then JavaScript.
		/// </summary>
		public virtual string GenerateHtml() => ConfigurationModel.Generator<ConfigurationPageModel>().GenerateHtml(this);

		public virtual string GenerateCss() => ConfigurationModel.Generator<ConfigurationPageModel>().GenerateCss(this);

		public virtual string GenerateJavaScript() => ConfigurationModel.Generator<ConfigurationPageModel>().GenerateJavaScript(this);
	}
}
