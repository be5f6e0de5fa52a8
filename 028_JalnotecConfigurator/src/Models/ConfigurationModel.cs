using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Jalnotec.Core.Interfaces.Plugins.Configurator;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Configurator.Models
{
	/// <summary>
	/// A configuration (an advanced configured product's questions) as the configurator renders it: mapped from the
	/// entity by ConfiguratorMapperProfile, its pages filled after the map, its output made by the registered
	/// IConfiguratorOutputGenerator of ConfigurationModel.
	/// </summary>
	public class ConfigurationModel
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		public string Revision { get; set; }

		public IList<ConfigurationPageModel> ConfigurationPages { get; set; } = new List<ConfigurationPageModel>();

		/// <summary>
		/// The name with everything but letters, digits and underscores taken out, to serve in element ids and
		/// script names.
		/// </summary>
		public virtual string HtmlFriendlyName => ToHtmlFriendly(this.Name);

		public virtual string HtmlFriendlyNameAndRevision => this.HtmlFriendlyName + "_" + ToHtmlFriendly(this.Revision);

		public virtual string GenerateHtml() => Generator<ConfigurationModel>().GenerateHtml(this);

		public virtual string GenerateCss() => Generator<ConfigurationModel>().GenerateCss(this);

		public virtual string GenerateJavaScript() => Generator<ConfigurationModel>().GenerateJavaScript(this);

		internal static string ToHtmlFriendly(string value) => Regex.Replace(value ?? string.Empty, "[^A-Za-z0-9_]", string.Empty);

		internal static IConfiguratorOutputGenerator<T> Generator<T>() where T : class =>
			DependencyLocator.Current.GetInstance<IConfiguratorOutputGenerator<T>>();
	}
}
