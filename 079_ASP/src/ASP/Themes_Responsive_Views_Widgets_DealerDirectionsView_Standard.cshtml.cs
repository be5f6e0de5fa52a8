namespace ASP
{
    using System.Data.Entity;
    using System.Dynamic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebMatrix.Data;
    using WebGrease.Css.Extensions;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/DealerDirectionsView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_DealerDirectionsView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_DealerDirectionsView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("<div");
            
            WriteLiteral(" ng-controller=\"DealerDirectionsController as vm\"");
            
            WriteLiteral(" ng-cloak>\r\n    <div");
            
            WriteLiteral(" ng-show=\"NoLocation\"");
            
            WriteLiteral(" ng-cloak>\r\n        [% siteMessage \'DealerLocator_NoLocationMessage\' %" +
"]\r\n    </div>\r\n    <div");
            
            WriteLiteral(" class=\"messaging\"");
            
            WriteLiteral(" ng-show=\"vm.notFound\"");
            
            WriteLiteral(" ng-cloak>\r\n        [% siteMessage \'DealerLocator_NoResultsMessage\' %]" +
"\r\n    </div>\r\n    <div");
            
            WriteLiteral(" class=\"dealer-loc-map\"");
            
            WriteLiteral(" id=\"dealer-loc-map\"");
            
            WriteLiteral(">\r\n        <ng-map");
            
            WriteLiteral(" name=\"dealersmap\"");
            
            WriteLiteral(" zoom=\"11\"");
            
            WriteLiteral(" style=\"height: 650px;\"");
            
            WriteLiteral(" styles=\"[{featureType:\'poi\',stylers:[{visibility:\'off\'}]},{featureType:\'" +
"transit\',stylers:[{visibility:\'off\'}]},{featureType:\'road\',elementType:\'labe" +
"ls.icon\',stylers:[{visibility:\'off\'}]}]\"");
            
            WriteLiteral("></ng-map>\r\n    </div>\r\n\r\n    <div");
            
            WriteLiteral(" class=\"dealer-deetz\"");
            
            WriteLiteral(" ng-if=\"vm.dealer\"");
            
            WriteLiteral(" ng-cloak>\r\n        <div");
            
            WriteLiteral(" class=\"dealer-name\"");
            
            WriteLiteral(">\r\n            <h5");
            
            WriteLiteral(" ng-bind=\"vm.dealer.name\"");
            
            WriteLiteral("></h5>\r\n        </div>\r\n        <div");
            
            WriteLiteral(" class=\"dealer-addy\"");
            
            WriteLiteral(" ng-cloak>\r\n            <span");
            
            WriteLiteral(" ng-bind=\"vm.dealer.address1\"");
            
            WriteLiteral("></span><br />\r\n            <span");
            
            WriteLiteral(" ng-if=\"vm.dealer.address2\"");
            
            WriteLiteral(" ng-bind=\"vm.dealer.address2\"");
            
            WriteLiteral("><br /></span>\r\n            <span");
            
            WriteLiteral(" ng-bind=\"vm.dealer.city\"");
            
            WriteLiteral("></span>, <span");
            
            WriteLiteral(" ng-bind=\"vm.dealer.state\"");
            
            WriteLiteral("></span>, <span");
            
            WriteLiteral(" ng-bind=\"vm.dealer.postalCode\"");
            
            WriteLiteral("></span><br />\r\n            <span");
            
            WriteLiteral(" ng-bind=\"vm.dealer.phone\"");
            
            WriteLiteral("></span>\r\n        </div>\r\n        <div");
            
            WriteLiteral(" class=\"dealer-hours-map\"");
            
            WriteLiteral(" ng-if=\"vm.dealer.htmlContent\"");
            
            WriteLiteral(">\r\n            <h4>[% translate \'Hours\' %]</h4>\r\n            <div");
            
            WriteLiteral(" ng-bind-html=\"vm.dealer.htmlContent\"");
            
            WriteLiteral("></div>\r\n        </div>\r\n        <div");
            
            WriteLiteral(" class=\"dealer-links\"");
            
            WriteLiteral(">\r\n            <div");
            
            WriteLiteral(" class=\"dealer-hours\"");
            
            WriteLiteral(" ng-if=\"vm.dealer.htmlContent\"");
            
            WriteLiteral(">\r\n                <a");
            
            WriteLiteral(" href=\"#\"");
            
            WriteLiteral(" data-dropdown=\"dealer-hours-{{vm.dealer.id}}\"");
            
            WriteLiteral(" class=\"t-dropdown\"");
            
            WriteLiteral(">[% translate \'Hours\' %]</a>\r\n                <div");
            
            WriteLiteral(" id=\"dealer-hours-{{vm.dealer.id}}\"");
            
            WriteLiteral(" class=\"f-dropdown content\"");
            
            WriteLiteral(" data-dropdown-content>\r\n                    <div");
            
            WriteLiteral(" class=\"tt-wrap\"");
            
            WriteLiteral(" ng-bind-html=\"vm.dealer.htmlContent\"");
            
            WriteLiteral("></div>\r\n                </div>\r\n            </div>\r\n            <span");
            
            WriteLiteral(" ng-if=\"vm.dealer.webSiteUrl\"");
            
            WriteLiteral(" ng-cloak>\r\n                <a");
            
            WriteLiteral(" ng-href=\"{{vm.dealer.webSiteUrl}}\"");
            
            WriteLiteral(" class=\"dealer-www\"");
            
            WriteLiteral(" target=\"_blank\"");
            
            WriteLiteral(">[% translate \'Website\' %]</a>\r\n            </span>\r\n        </div>" +
"\r\n    </div>\r\n\r\n    <div");
            
            WriteLiteral(" id=\"directionsPanel\"");
            
            WriteLiteral(" style=\"margin-right: 10px;\"");
            
            WriteLiteral(" ng-cloak></div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
