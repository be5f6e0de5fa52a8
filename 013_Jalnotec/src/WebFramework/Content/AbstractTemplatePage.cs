using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework.Content
{
	public abstract class AbstractTemplatePage : AbstractPage
	{
		/// <summary>
		/// The type of template the page will have, implementation dependent.
		/// </summary>
		public abstract string PageType { get; set; }

		/// <summary>
		/// CSS to associated to the template/page, page-build dependent.
		/// </summary>
		public abstract string Css { get; set; }

		/// <summary>
		/// JavaScript to be associated to the template/page, page-build dependent.
		/// </summary>
		public abstract string JavaScript { get; set; }
	}
}
