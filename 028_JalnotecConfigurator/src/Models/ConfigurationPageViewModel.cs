using System;

namespace Jalnotec.Configurator.Models
{
	/// <summary>
	/// View data for one configurator page, including the option markup, styles and scripts
	/// rendered for it.
	/// </summary>
	public class ConfigurationPageViewModel : ConfiguratorPageBase
	{
		/// <summary>
		/// Tallest height to allow when laying out the page.
		/// </summary>
		public int MaxHeight { get; set; }

		/// <summary>
		/// Gets the configuration page number.
		/// </summary>
		/// <value>
		/// The configuration page number.
		/// </value>
		public virtual int ConfigurationPageNumber { get; set; }

		/// <summary>
		/// Key that identifies the page alongside ConfigurationPageId.
		/// </summary>
		public virtual string ConfigurationPageKey { get; set; }

		/// <summary>
		/// Title used for Subconfiguration pages.
		/// </summary>
		/// <value>
		/// The configuration page title.
		/// </value>
		public virtual string ConfigurationPageTitle { get; set; }

		/// <summary>
		/// Gets the configuration options HTML output.
		/// </summary>
		/// <value>
		/// The configuration options HTML output.
		/// </value>
		public virtual string ConfigurationOptionsHtmlOutput { get; set; }

		/// <summary>
		/// Generated CSS for the page's options, delivered together with
		/// ConfigurationOptionsHtmlOutput.
		/// </summary>
		public virtual string ConfigurationOptionsCssOutput { get; set; }

		/// <summary>
		/// Generated JavaScript for the page's options.
		/// </summary>
		public virtual string ConfigurationOptionsJavaScriptOutput { get; set; }

		/// <summary>
		/// Script to determine if page is visible on the configuration.
		/// </summary>
		/// <value>
		/// The script prompt when.
		/// </value>
		public virtual string ScriptPromptWhen { get; set; }

		/// <summary>
		/// Script that executes prior to any options or scripts executing on the page.
		/// </summary>
		/// <value>
		/// The script on entry.
		/// </value>
		public virtual string ScriptOnEntry { get; set; }

		/// <summary>
		/// Script that executes once all option scripts have fired.
		/// </summary>
		/// <value>
		/// The script pass fail.
		/// </value>
		public virtual string ScriptPassFail { get; set; }

		/// <summary>
		/// Script that executes after all options have completed AND ScriptPassFail has run.
		/// </summary>
		/// <value>
		/// The script on leave.
		/// </value>
		public virtual string ScriptOnLeave { get; set; }

		/// <summary>
		/// Gets the configuration page unique identifier.
		/// </summary>
		/// <value>
		/// The configuration page unique identifier.
		/// </value>
		public virtual Guid ConfigurationPageId { get; set; }

		/// <summary>
		/// Indicates whether the page will be skipped if it has no inputs.
		/// </summary>
		/// <value>
		///   <c>true</c> if [skip if no inputs]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool SkipIfNoInputs { get; set; }

		/// <summary>
		/// Indicates whether the scripts of the page will be skipped if it has no inputs.
		/// </summary>
		/// <value>
		///   <c>true</c> if [skip scripts if no inputs]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool SkipScriptsIfNoInputs { get; set; }
	}
}
