namespace ASP {
using System.Web;
using System.Web.Helpers;
using System.Web.Security;
using System.Web.UI;
using System.Web.WebPages;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Optimization;
using System.Web.Routing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Jalnotec.WebFramework.Mvc;
using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/Carousel/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_Carousel_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {

public _Themes_Responsive_Views_Widgets_Carousel_Standard_cshtml() {
}

public override void Execute() {

WriteLiteral("[% if IsEditingMode and CurrentPage.ContentKey == Model.PageContentKey -%]\r\n    <div");

WriteLiteral(" class=\"widget-carousel [[Model.CssClass]]\"");

WriteLiteral(">\r\n        [% zone \'Carousel Slides\' %]\r\n    </div>\r\n[% else -%]\r\n<div");

WriteLiteral(" class=\"columns\"");

WriteLiteral(">\r\n    <div braretia-carousel");

WriteLiteral(" class=\"widget-carousel slideshow-wrapper flexslider [[Model.CssClass]]\"");

WriteLiteral("\r\n            data-animation_speed=\"[[Model.AnimationSpeed]]\"");

WriteLiteral("\r\n            data-timer_speed=\"[[Model.TimerSpeed]]\"");

WriteLiteral("\r\n            data-navigation_arrows=\"[[Model.DisplayArrows]]\"");

WriteLiteral("\r\n            data-slide_number=\"[[Model.DisplaySlideNumbers]]\"");

WriteLiteral("\r\n            data-bullets=\"[[Model.DisplayBullets]]\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"preloader\"");

WriteLiteral("></div>\r\n        <ul");

WriteLiteral(" class=\"slides\"");

WriteLiteral(">\r\n            [% zone \'Carousel Slides\' surroundWith: \'li\' %]\r\n        </ul>\r\n    </" +
"div>\r\n</div>\r\n[% endif -%]");

}
}
}
