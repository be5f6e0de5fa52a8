namespace ASP
{
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Data;
    using Jalnotec.Core.Interfaces.Plugins.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfiguration;
    using Jalnotec.WebFramework.Widgets.EntityParentLocation;
    using System.Net.Mail;
    using System.Runtime.Caching;
    using System.Security.Cryptography.X509Certificates;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Core.WebFramework;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/WebCrossSells/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_WebCrossSells_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public _Themes_Responsive_Views_Widgets_WebCrossSells_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"widget-webcrosssells [[Model.CssClass]]\"");

WriteLiteral(">\r\n    <braretia-cross-sell-carousel></braretia-cross-sell-carousel>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-CrossSellCarousel\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-CrossSellCarousel\' %]\r\n</script>");

        } 
    } 
}
#pragma warning restore 1591
