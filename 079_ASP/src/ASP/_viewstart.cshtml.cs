namespace ASP
{
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Mvc;
	using System.Web.Mvc.Ajax;
	using System.Web.UI;
	using Jalnotec.Admin.ExpressionEvaluatorFunctions;
	using Jalnotec.Admin.Extensions;
	using Jalnotec.Admin.HtmlHelperExtensions;
	using Jalnotec.Admin.Interfaces;
	using Jalnotec.Admin.Services;
	using Jalnotec.Admin.Services.Interfaces;
	using Jalnotec.Common;
	using Jalnotec.Common.Dependencies;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Common.Helpers;
	using Jalnotec.Common.Providers;
	using Jalnotec.Content.Localization;
	using Jalnotec.ContentAdmin;
	using Jalnotec.ContentAdmin.Blades;
	using Jalnotec.ContentAdmin.Blades.Requests;
	using Jalnotec.ContentAdmin.Blades.Responses;
	using Jalnotec.ContentLibrary.Templates.Converters;
	using Jalnotec.ContentLibrary.Templates.Converters.Helpers;
	using Jalnotec.Core.EntityJoins;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Localization;
	using Jalnotec.Core.Interfaces.Plugins.Caching;
	using Jalnotec.Core.Interfaces.WebUtilities;
	using Jalnotec.Core.Plugins.ContentProvider;
	using Jalnotec.Core.Providers;
	using Jalnotec.Core.SystemSetting.Groups.ContentManagement;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Entities.Dtos;
	using Jalnotec.WebFramework.Content;
	using Jalnotec.WebFramework.Content.Interfaces;
	using Jalnotec.WebFramework.Content.Services.Interfaces;
	using Jalnotec.WebFramework.Extensions;
	using Jalnotec.WebFramework.Mvc;
	using System.Web.Routing;
	using System.Web.Security;
	using System.Web.WebPages;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
	[System.Web.WebPages.PageVirtualPathAttribute("~/_viewstart.cshtml")]
	public class __viewstart_cshtml : System.Web.Mvc.ViewStartPage
	{
		public __viewstart_cshtml()
		{
		}
		public override void Execute()
		{
WriteLiteral("\r\n");

#line 4 "..\..\_viewstart.cshtml"
Html.EnableClientValidation();

#line 5 "..\..\_viewstart.cshtml"
Html.EnableUnobtrusiveJavaScript();

#line default
#line hidden

		}
	}
}
#pragma warning restore 1591
