using System.CodeDom.Compiler;
using System.Web;
using System.Web.Helpers;
using System.Web.Security;
using System.Web.UI;
using System.Web.WebPages;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using Jalnotec.Admin;
using Jalnotec.Common.Authorization;
using getUiData = Jalnotec.Core.Plugins.EmbeddedResource.TemplatingExtensions.UiDataExtension;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.UI.ShellSections;
using Jalnotec.WebFramework.UI.WidgetFramework;
using Jalnotec.Common.Globalization;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Routing;
using RazorGenerator.Mvc;
using Jalnotec.WebFramework;
using Jalnotec.Core.Services;

namespace ASP
{
    [PageVirtualPath("~/Themes/Responsive/Views/Widgets/DealerView/Standard.cshtml")]
    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_DealerView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Themes_Responsive_Views_Widgets_DealerView_Standard_cshtml() {
        }
        
        public override void Execute() {
            
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"DealerController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-show=\"NoLocation\"");

WriteLiteral(" ng-cloak>\r\n        ");

            
            #line 5 "..\..\Themes\Responsive\Views\Widgets\DealerView\Standard.cshtml"
   WriteLiteral("[% siteMessage 'DealerLocator_NoLocationMessage' %]");

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"messaging\"");

WriteLiteral(" ng-show=\"vm.notFound\"");

WriteLiteral(" ng-cloak>\r\n        ");

            
            #line 8 "..\..\Themes\Responsive\Views\Widgets\DealerView\Standard.cshtml"
   WriteLiteral("[% siteMessage 'DealerLocator_NoResultsMessage' %]");

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"dealer-loc-map\"");

WriteLiteral(" id=\"dealer-loc-map\"");

WriteLiteral(" ng-if=\"vm.isSettingsLoaded && !vm.disableGoogleScriptsInclusion\"");

WriteLiteral(">\r\n        <ng-map");

WriteLiteral(" name=\"dealersmap\"");

WriteLiteral(" zoom=\"11\"");

WriteLiteral(" style=\"height: 650px;\"");

WriteLiteral(" styles=\"[{featureType:\'poi\',stylers:[{visibility:\'off\'}]},{featureType:\'transit\',st" +
"ylers:[{visibility:\'off\'}]},{featureType:\'road\',elementType:\'labels.icon\',stylers:[{vi" +
"sibility:\'off\'}]}]\"");

WriteLiteral("></ng-map>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"dealer-deetz\"");

WriteLiteral(" ng-if=\"vm.dealer\"");

WriteLiteral(" ng-cloak>\r\n");

WriteLiteral("        <div");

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

WriteLiteral(">\r\n            <h4>");

            
            #line 29 "..\..\Themes\Responsive\Views\Widgets\DealerView\Standard.cshtml"
           WriteLiteral("[% translate 'Hours' %]");

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n            <div");

WriteLiteral(" ng-bind-html=\"vm.dealer.htmlContent\"");

WriteLiteral("></div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"dealer-links\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" ng-href=\"http://maps.google.com/maps?daddr={{vm.dealer.address1}} {{vm.dealer.addr" +
"ess2}}, {{vm.dealer.city}}, {{vm.dealer.state}} {{vm.dealer.postalCode}}\"");

WriteLiteral(" class=\"dealer-directions\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            
            #line 32 "..\..\Themes\Responsive\Views\Widgets\DealerView\Standard.cshtml"
                                                                                                        WriteLiteral("[% translate 'Directions' %]");

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            <span");

WriteLiteral(" ng-if=\"vm.dealer.webSiteUrl\"");

WriteLiteral(" ng-cloak>\r\n                <a");

WriteLiteral(" ng-href=\"{{vm.dealer.webSiteUrl}}\"");

WriteLiteral(" class=\"dealer-www\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            
            #line 34 "..\..\Themes\Responsive\Views\Widgets\DealerView\Standard.cshtml"
                                                                                       WriteLiteral("[% translate 'Website' %]");

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            </span>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" id=\"directionsPanel\"");

WriteLiteral(" style=\"margin-right: 10px;\"");

WriteLiteral(" ng-cloak></div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
