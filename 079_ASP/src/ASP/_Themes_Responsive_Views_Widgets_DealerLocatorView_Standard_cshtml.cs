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
    [PageVirtualPath("~/Themes/Responsive/Views/Widgets/DealerLocatorView/Standard.cshtml")]
    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_DealerLocatorView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Themes_Responsive_Views_Widgets_DealerLocatorView_Standard_cshtml() {
        }
        
        public override void Execute() {
            
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"DealerCollectionController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <form");

WriteLiteral(" name=\"dealerSearchForm\"");

WriteLiteral(" ng-submit=\"vm.getDealers()\"");

WriteLiteral(" novalidate>\r\n        <div");

WriteLiteral(" class=\"row dealer-search\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"small-12 medium-12 large-6 columns dealer-search-loc\"");

WriteLiteral(">\r\n                <h4>");

            
            #line 8 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
               WriteLiteral("[% siteMessage 'DealerLocator_LocationSearchLabel' %]");

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"addressSearchField\"");

WriteLiteral(" class=\"addressSearchField\"");

WriteLiteral(" ng-model=\"vm.addressSearchField\"");

WriteLiteral(" required />\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"small-12 medium-7 large-3 columns dealer-search-name\"");

WriteLiteral(">\r\n                <h4>");

            
            #line 11 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
               WriteLiteral("[% siteMessage 'DealerLocator_NameSearchLabel' %]");

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"name\"");

WriteLiteral(" class=\"nameSearchField\"");

WriteLiteral(" ng-model=\"vm.storeName\"");

WriteLiteral(" />\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"small-12 medium-5 large-3 columns dealer-search-radius\"");

WriteLiteral(">\r\n                <h4>");

            
            #line 14 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
               WriteLiteral("[% translate 'Search Radius' %]");

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                <input");

WriteLiteral(" type=\"number\"");

WriteLiteral(" min=\"0\"");

WriteLiteral(" name=\"radius\"");

WriteLiteral(" class=\"radiusSearchField\"");

WriteLiteral(" ng-model=\"vm.searchRadius\"");

WriteLiteral(" />\r\n                <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary fastClick dealer-search\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" id=\"tst_dealerLocatorPage_searchIcon\"");

WriteLiteral(" class=\"foundicon-search\"");

WriteLiteral("></i><span>");

            
            #line 16 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                WriteLiteral("[% translate 'Search' %]");

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                </button>\r\n            </div>\r\n        </div>\r\n    </form>" +
"\r\n    <div");

WriteLiteral(" id=\'tst_dealerResults_geocodeError\'");

WriteLiteral(" ng-if=\"!vm.locationKnown\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">\r\n            ");

            
            #line 21 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
       WriteLiteral("[% siteMessage 'DealerLocator_GeocodeErrorMessage' %]");

            
            #line default
            #line hidden
WriteLiteral("\r\n        </span>\r\n    </div>\r\n    <div");

WriteLiteral(" id=\'tst_dealerResults_noResults\'");

WriteLiteral(" data-test-selector=\'tst_dealerResults_noResults\'");

WriteLiteral(" ng-if=\"vm.locationKnown && vm.dealers.length == 0\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">\r\n            ");

            
            #line 25 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
       WriteLiteral("[% siteMessage 'DealerLocator_NoResultsMessage' %]");

            
            #line default
            #line hidden
WriteLiteral("\r\n        </span>\r\n    </div>\r\n    <div");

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

WriteLiteral("></ng-map>\r\n    </div>\r\n\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"dealer-loc-results\"");

WriteLiteral(" ng-if=\"vm.dealers.length > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"rcount\"");

WriteLiteral(">\r\n                <strong ng-cloak>{{ vm.pagination.totalItemCount }}</strong> ");

            
            #line 35 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                  WriteLiteral("[% translate 'results' %]");

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"distance-unit\"");

WriteLiteral(">\r\n                <label><input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"milesKmGroup\"");

WriteLiteral(" class=\"Imperial\"");

WriteLiteral(" ng-model=\"vm.distanceUnitOfMeasure\"");

WriteLiteral(" ng-value=\"0\"");

WriteLiteral(" />");

            
            #line 37 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                          WriteLiteral("[% translate 'mi' %]");

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                <label><input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"milesKmGroup\"");

WriteLiteral(" class=\"Metric\"");

WriteLiteral(" ng-model=\"vm.distanceUnitOfMeasure\"");

WriteLiteral(" ng-value=\"1\"");

WriteLiteral(" />");

            
            #line 38 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                          WriteLiteral("[% translate 'km' %]");

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n            </div>\r\n        </div>\r\n\r\n");

WriteLiteral("        <ul");

WriteLiteral(" id=\"tst_dealerResultsList\"");

WriteLiteral(" data-test-selector=\'tst_dealerResultsList\'");

WriteLiteral(" class=\"sl-list\"");

WriteLiteral(">\r\n            <li");

WriteLiteral(" ng-repeat=\"dealer in vm.dealers\"");

WriteLiteral(">\r\n");

WriteLiteral("                <div");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" data-test-selector=\"tst_dealerResultNum_{{dealer.id}}\"");

WriteLiteral(">{{::vm.getDealerNumber($index)}}</div>\r\n                <div");

WriteLiteral(" class=\"dealer-deetz\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"dealer-name\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" ng-href=\"");

            
            #line 45 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                         WriteLiteral("[% urlForPage 'DealerPage' %]");

            
            #line default
            #line hidden
WriteLiteral("?dealerId={{dealer.id}}\"");

WriteLiteral(" ng-cloak>{{dealer.name}}</a>\r\n                    </div>\r\n                    <" +
"div");

WriteLiteral(" class=\"dealer-addy\"");

WriteLiteral(" ng-cloak>\r\n                        {{dealer.address1}}<br/>\r\n          " +
"              <span");

WriteLiteral(" ng-if=\"dealer.address2\"");

WriteLiteral(">{{dealer.address2}}<br /></span>\r\n                        {{dealer.city}}, {" +
"{dealer.state}}, {{dealer.postalCode}}<br/>\r\n                        {{dealer.phone" +
"1}}\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" class=\"dealer-hours-map\"");

WriteLiteral(" ng-if=\"dealer.htmlContent\"");

WriteLiteral(">\r\n                        <h4>");

            
            #line 56 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                       WriteLiteral("[% translate 'Hours' %]");

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                        <div");

WriteLiteral(" ng-bind-html=\"dealer.htmlContent|trusted\"");

WriteLiteral("></div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"dealer-links\"");

WriteLiteral(">\r\n\r\n                        <div");

WriteLiteral(" class=\"dealer-hours\"");

WriteLiteral(" ng-if=\"dealer.htmlContent\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"vm.onOpenHoursClick($event)\"");

WriteLiteral(" data-dropdown=\"dealer-hours-{{dealer.id}}\"");

WriteLiteral(" class=\"t-dropdown\"");

WriteLiteral(">");

            
            #line 60 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                                               WriteLiteral("[% translate 'Hours' %]");

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                        </div>\r\n\r\n                        <a");

WriteLiteral(" ng-href=\"http://maps.google.com/maps?daddr={{dealer.address1}} {{dealer.addre" +
"ss2}}, {{dealer.city}}, {{dealer.state}} {{dealer.postalCode}}\"");

WriteLiteral(" class=\"dealer-directions\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            
            #line 63 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                                        WriteLiteral("[% translate 'Directions' %]");

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n\r\n                        <span");

WriteLiteral(" ng-if=\"dealer.webSiteUrl\"");

WriteLiteral(" ng-cloak>\r\n                            <a");

WriteLiteral(" ng-href=\"{{dealer.webSiteUrl}}\"");

WriteLiteral(" class=\"dealer-www\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            
            #line 66 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                       WriteLiteral("[% translate 'Website' %]");

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                        </span>\r\n                        <span");

WriteLiteral(" ng-if=\"vm.distanceUnitOfMeasure===0\"");

WriteLiteral(" class=\"dealer-distance miles\"");

WriteLiteral(" ng-cloak>{{ dealer.distance.toFixed(2) }} ");

            
            #line 68 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                                                                                              WriteLiteral("[% translate 'mi' %]");

            
            #line default
            #line hidden
WriteLiteral("  </span>\r\n                        <span");

WriteLiteral(" ng-if=\"vm.distanceUnitOfMeasure===1\"");

WriteLiteral(" class=\"dealer-distance kilometers\"");

WriteLiteral(" ng-cloak>{{ (dealer.distance * 1.60934).toFixed(2) }} ");

            
            #line 69 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                                                                                                                    WriteLiteral("[% translate 'km' %]");

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n\r\n                    </div>\r\n                </div>\r\n            </li" +
">\r\n        </ul>\r\n\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" update-data=\"vm.searchDealers()\"");

WriteLiteral("></braretia-pager>\r\n    </div>\r\n\r\n");

WriteLiteral("    <div");

WriteLiteral(" ng-repeat=\"dealer in vm.dealers\"");

WriteLiteral(" class=\"dealer-hours\"");

WriteLiteral(" ng-if=\"dealer.htmlContent\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" id=\"dealer-hours-{{dealer.id}}\"");

WriteLiteral(" class=\"f-dropdown content\"");

WriteLiteral(" data-dropdown-content>\r\n            <div");

WriteLiteral(" class=\"tt-wrap\"");

WriteLiteral(" ng-bind-html=\"dealer.htmlContent|trusted\"");

WriteLiteral("></div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");

WriteLiteral("<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"dealerMarkerPopup\"");

WriteLiteral(">\r\n    <div class=\"dealer-win\">\r\n        <div class=\"dealer-deetz\">\r\n            <di" +
"v class=\"dealer-name\">\r\n                <a ng-href=\"");

            
            #line 84 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
               WriteLiteral("[% urlForPage 'DealerPage' %]");

            
            #line default
            #line hidden
WriteLiteral("?dealerId={{dealer.id}}\" ng-bind=\"dealer.name\"></a>\r\n            </div>\r\n          " +
"  <div class=\"dealer-addy\">{{dealer.address1}}<br />{{dealer.address2}}<br ng-if=" +
"\"dealer.address2\" />{{dealer.city}}, {{dealer.state}} {{dealer.postalCode}}<br />{{d" +
"ealer.phone}}</div>\r\n            <div class=\"dealer-hours-map\" ng-if=\"dealer.htmlConte" +
"nt\">\r\n                <h4>");

            
            #line 87 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
               WriteLiteral("[% translate 'Hours' %]");

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                <div ng-bind-html=\"dealer.htmlContent | trusted\"></div>\r\n      " +
"      </div>\r\n            <a ng-href=\"{{\'http://maps.google.com/maps?daddr=\' + dealer" +
".address1 + \' \' + dealer.address2 + \', \' + dealer.city + \', \' + dealer.state + \' \' +" +
" dealer.postalCode}}\" class=\'dealer-directions\'>");

            
            #line 90 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                                                                                                                                          WriteLiteral("[% translate 'Directions' %]");

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            <span ng-if=\"dealer.webSiteUrl\"><a ng-href=\"{{dealer.webSiteUrl}}" +
"\" class=\'dealer-www\' target=\'_blank\'>");

            
            #line 91 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                     WriteLiteral("[% translate 'Website' %]");

            
            #line default
            #line hidden
WriteLiteral("</a></span>\r\n            <span ng-if=\"dealer.distanceUnitOfMeasure === \'0\'\" class=\"dea" +
"ler-distance miles\">{{(dealer.distance).toFixed(2)}} ");

            
            #line 92 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                                                      WriteLiteral("[% translate 'mi' %]");

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n            <span ng-if=\"dealer.distanceUnitOfMeasure === \'1\'\" class=\"dealer-" +
"distance kilometers\">{{(dealer.distance * 1.60934).toFixed(2)}} ");

            
            #line 93 "..\..\Themes\Responsive\Views\Widgets\DealerLocatorView\Standard.cshtml"
                                                                                                                                  WriteLiteral("[% translate 'km' %]");

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n        </div>\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
