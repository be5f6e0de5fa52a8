#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Themes\Responsive\Views\Directives\Account\SelectPickUpLocationPopup.cshtml"
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;
    using Microsoft.CSharp.RuntimeBinder;
    
    #line 3 "..\..\Themes\Responsive\Views\Directives\Account\SelectPickUpLocationPopup.cshtml"
    using System.Web.Optimization;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Account/SelectPickUpLocationPopup.cshtml" +
        "")]
    public partial class _Themes_Responsive_Views_Directives_Account_SelectPickUpLocationPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {

#line hidden

public _Themes_Responsive_Views_Directives_Account_SelectPickUpLocationPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"select-pick-up-location-popup\"");

WriteLiteral(" class=\"reveal-modal select-pick-up-location-popup\"");

WriteLiteral(" data-reveal data-reveal-init");

WriteLiteral("\r\n     ng-init=\"vm.currentLocationText = \'[% translate \'Your current location.\' E" +
"scapeSingleQuotes %]\'\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Select Pick Up Location\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row locations-container\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-5 columns\"");

WriteLiteral(">\r\n                        <h4");

WriteLiteral(" class=\"selected-location-title\"");

WriteLiteral(">[% translate \'Selected Location\' %]</h4>\r\n                        <div");

WriteLiteral(" class=\"warehouse-item\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_selectedWarehouseName\"");

WriteLiteral(" class=\"warehouse-name\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" ng-bind=\"vm.selectedWarehouse.description || vm.selectedWarehouse.name\"");

WriteLiteral("></div>\r\n                            <div");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_selectedWarehouseAddress\"");

WriteLiteral(" class=\"warehouse-address\"");

WriteLiteral(" ng-cloak>\r\n                                {{vm.selectedWarehouse.address1}}<br />" +
"\r\n                                {{vm.selectedWarehouse.address2}}<br");

WriteLiteral(" ng-if=\"vm.selectedWarehouse.address2\"");

WriteLiteral(" />\r\n                                {{vm.selectedWarehouse.city}}<span");

WriteLiteral(" ng-if=\"vm.selectedWarehouse.state\"");

WriteLiteral(">,</span>\r\n                                {{vm.selectedWarehouse.state}}<span");

WriteLiteral(" ng-if=\"vm.selectedWarehouse.postalCode\"");

WriteLiteral(">,</span> {{vm.selectedWarehouse.postalCode}}<br />\r\n                                {" +
"{vm.selectedWarehouse.phone}}\r\n                            </div>\r\n                            <d" +
"iv");

WriteLiteral(" class=\"warehouse-links\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"warehouse-hours\"");

WriteLiteral(" ng-if=\"vm.selectedWarehouse.hours\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"vm.onOpenHoursClick($event)\"");

WriteLiteral(" data-dropdown=\"warehouse-hours-{{vm.selectedWarehouse.id}}\"");

WriteLiteral(" class=\"t-dropdown\"");

WriteLiteral(">[% translate \'Hours\' %]</a>\r\n                                </div>\r\n            " +
"                    <a");

WriteLiteral(" ng-href=\"http://maps.google.com/maps?daddr={{vm.selectedWarehouse.address1}} {{v" +
"m.selectedWarehouse.address2}}, {{vm.selectedWarehouse.city}}, {{vm.selectedWarehouse.state}} {{vm.selectedWarehouse.postalCode}}\"");

WriteLiteral(" class=\"warehouse-directions\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">[% translate \'Directions\' %]</a>\r\n                                <span");

WriteLiteral(" ng-if=\"vm.showSelectedWarehouseMarker && vm.distanceUnitOfMeasure === 0\"");

WriteLiteral(" class=\"warehouse-distance miles\"");

WriteLiteral(" ng-cloak>{{ vm.selectedWarehouse.distance.toFixed(2) }} [% translate \'mi\' %]</span>" +
"\r\n                                <span");

WriteLiteral(" ng-if=\"vm.showSelectedWarehouseMarker && vm.distanceUnitOfMeasure === 1\"");

WriteLiteral(" class=\"warehouse-distance kilometers\"");

WriteLiteral(" ng-cloak>{{ (vm.selectedWarehouse.distance * 1.60934).toFixed(2) }} [% translate " +
"\'km\' %]</span>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"warehouse-hours\"");

WriteLiteral(" ng-if=\"vm.selectedWarehouse.hours\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" id=\"warehouse-hours-{{vm.selectedWarehouse.id}}\"");

WriteLiteral(" class=\"f-dropdown content\"");

WriteLiteral(" data-dropdown-content>\r\n                                    <div");

WriteLiteral(" class=\"tt-wrap\"");

WriteLiteral(" ng-bind-html=\"vm.selectedWarehouse.hours|trusted\"");

WriteLiteral("></div>\r\n                                </div>\r\n                            </div" +
">\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-7 large-7 columns search-container\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"search-location\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Search Locations\' %]</h4>\r\n     " +
"                       <input");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_searchLocation\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.searchLocation\"");

WriteLiteral(" braretia-enter=\"vm.getWarehouses()\"");

WriteLiteral("/>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"search-radius\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Search Radius\' %]</h4>\r\n           " +
"                 <input");

WriteLiteral(" type=\"number\"");

WriteLiteral(" min=\"0\"");

WriteLiteral(" ng-model=\"vm.searchRadius\"");

WriteLiteral(" braretia-enter=\"vm.getWarehouses()\"");

WriteLiteral("/>\r\n                        </div>\r\n                        <button");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_searchBtn\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary fastClick location-search\"");

WriteLiteral(" ng-click=\"vm.getWarehouses()\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"foundicon-search\"");

WriteLiteral("></i><span>[% translate \'Search\' %]</span>\r\n                        </button>\r\n    " +
"                </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row warehouses-map-container\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" ng-if=\"!vm.locationKnown\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_errorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">\r\n                            [% siteMessage \'PickUpLocation_GeocodeErrorMessage\' %]\r\n                        </span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" ng-if=\"vm.locationKnown && vm.warehouses.length == 0\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_errorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">\r\n                            {{vm.showSelectedWarehouseMarker ? \'[% siteMessage \'Pi" +
"ckUpLocation_SelectedLocationIsOnlyResult\' EscapeSingleQuotes %]\' : \'[% sit" +
"eMessage \'PickUpLocation_NoResultsMessage\' EscapeSingleQuotes %]\'}}\r\n       " +
"                 </span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-5 large-5 columns\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"warehouse-location-results\"");

WriteLiteral(" ng-if=\"vm.warehouses.length > 0\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"result-count\"");

WriteLiteral(">\r\n                                    <span ng-cloak");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span> [% translate \'results\' %]\r\n                                </div>\r\n      " +
"                          <div");

WriteLiteral(" class=\"distance-unit\"");

WriteLiteral(">\r\n                                    <label>\r\n                                   " +
"     <input");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_miles\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"milesKmGroup\"");

WriteLiteral(" class=\"Imperial\"");

WriteLiteral(" ng-model=\"vm.distanceUnitOfMeasure\"");

WriteLiteral(" ng-value=\"0\"");

WriteLiteral("/>[% translate \'mi\' %]\r\n                                    </label>\r\n            " +
"                        <label>\r\n                                        <input");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_km\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"milesKmGroup\"");

WriteLiteral(" class=\"Metric\"");

WriteLiteral(" ng-model=\"vm.distanceUnitOfMeasure\"");

WriteLiteral(" ng-value=\"1\"");

WriteLiteral("/>[% translate \'km\' %]\r\n                                    </label>\r\n        " +
"                        </div>\r\n                            </div>\r\n                            " +
"<ul");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_listOfWarehouseResults\"");

WriteLiteral(" class=\"sl-list\"");

WriteLiteral(">\r\n                                <li");

WriteLiteral(" ng-repeat=\"warehouse in vm.warehouses\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_resultIndex{{$index + 1}}_{{warehouse.n" +
"ame}}\"");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(">{{::vm.getWarehouseNumber($index)}}</div>\r\n                                    <div");

WriteLiteral(" class=\"warehouse-item\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"warehouse-select-block\"");

WriteLiteral(">\r\n                                            <button");

WriteLiteral(" ng-if=\"vm.selectedWarehouse && vm.selectedWarehouse.id === warehouse.id\"");

WriteLiteral(" class=\"btn tertiary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Selected\' %]</button>\r\n                                            <" +
"button");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_selectBtn_{{warehouse.name}}\"");

WriteLiteral(" ng-if=\"!vm.selectedWarehouse || vm.selectedWarehouse.id !== warehouse.id\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-click=\"vm.selectWarehouse(warehouse)\"");

WriteLiteral(">[% translate \'Select\' %]</butto" +
"n>\r\n                                        </div>\r\n                                      " +
"  <div");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_warehouseName_{{warehouse.name}}\"");

WriteLiteral(" class=\"warehouse-name\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" ng-bind=\"warehouse.description || warehouse.name\"");

WriteLiteral("></div>\r\n                                        <div");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_warehouseAddress_{{warehouse.name}}\"");

WriteLiteral(" class=\"warehouse-address\"");

WriteLiteral(" ng-cloak>\r\n                                            {{warehouse.address1}}<br />\r" +
"\n                                            {{warehouse.address2}}<br");

WriteLiteral(" ng-if=\"warehouse.address2\"");

WriteLiteral(" />\r\n                                            {{warehouse.city}}<span");

WriteLiteral(" ng-if=\"warehouse.state\"");

WriteLiteral(">,</span>\r\n                                            {{warehouse.state}}<span");

WriteLiteral(" ng-if=\"warehouse.postalCode\"");

WriteLiteral(">,</span> {{warehouse.postalCode}}<br />\r\n                                            {" +
"{warehouse.phone1}}\r\n                                        </div>\r\n                           " +
"             <div");

WriteLiteral(" class=\"warehouse-links\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"warehouse-hours\"");

WriteLiteral(" ng-if=\"warehouse.hours\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"vm.onOpenHoursClick($event)\"");

WriteLiteral(" data-dropdown=\"warehouse-hours-{{warehouse.id}}\"");

WriteLiteral(" class=\"t-dropdown\"");

WriteLiteral(">[% translate \'Hours\' %]</a>\r\n                         " +
"                   </div>\r\n                                            <a");

WriteLiteral(" ng-href=\"http://maps.google.com/maps?daddr={{warehouse.address1}} {{warehouse.ad" +
"dress2}}, {{warehouse.city}}, {{warehouse.state}} {{warehouse.postalCode}}\"");

WriteLiteral(" class=\"warehouse-directions\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">[% translate \'Directions\' %]</a>\r\n                                           " +
" <span");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_warehouseDistance_{{warehouse.name}}" +
"\"");

WriteLiteral(" ng-if=\"vm.distanceUnitOfMeasure === 0\"");

WriteLiteral(" class=\"warehouse-distance miles\"");

WriteLiteral(" ng-cloak>{{ warehouse.distance.toFixed(2) }} [% translate \'mi\' %]</span>\r\n         " +
"                                   <span");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_warehouseDistance_{{warehouse.name}}" +
"\"");

WriteLiteral(" ng-if=\"vm.distanceUnitOfMeasure === 1\"");

WriteLiteral(" class=\"warehouse-distance kilometers\"");

WriteLiteral(" ng-cloak>{{ (warehouse.distance * 1.60934).toFixed(2) }} [% translate \'km\' %]</span" +
">\r\n                                        </div>\r\n                                    </di" +
"v>\r\n                                </li>\r\n                            </ul>\r\n             " +
"               <div");

WriteLiteral(" ng-repeat=\"warehouse in vm.warehouses\"");

WriteLiteral(" class=\"warehouse-hours\"");

WriteLiteral(" ng-if=\"warehouse.hours\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" id=\"warehouse-hours-{{warehouse.id}}\"");

WriteLiteral(" class=\"f-dropdown content\"");

WriteLiteral(" data-dropdown-content>\r\n                                    <div");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_warehouseHours_{{warehouse.name}}\"");

WriteLiteral(" class=\"tt-wrap\"");

WriteLiteral(" ng-bind-html=\"warehouse.hours|trusted\"");

WriteLiteral("></div>\r\n                                </div>\r\n                            </div>\r\n" +
"                            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" update-data=\"vm.searchWarehouses()\"");

WriteLiteral("></braretia-pager>\r\n                        </div>\r\n                    </div>\r\n       " +
"             <div");

WriteLiteral(" class=\"medium-7 large-7 columns map-container\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"pick-up-loc-map\"");

WriteLiteral(" id=\"pick-up-loc-map\"");

WriteLiteral(">\r\n                            <ng-map");

WriteLiteral(" name=\"pickUpLocationMap\"");

WriteLiteral(" zoom=\"11\"");

WriteLiteral(" style=\"height: 650px;\"");

WriteLiteral(" styles=\"[{featureType:\'poi\',stylers:[{visibility:\'off\'}]},{featureType:\'transit\',st" +
"ylers:[{visibility:\'off\'}]},{featureType:\'road\',elementType:\'labels.icon\',stylers:[" +
"{visibility:\'off\'}]}]\"");

WriteLiteral("></ng-map>\r\n                        </div>\r\n                    </div>\r\n");

WriteLiteral("                </div>\r\n            </div>\r\n            <a");

WriteLiteral(" data-test-selector=\"tst_pickupLocationPopup_closeIcon\"");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n\r\n    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"warehouseMarkerPopup\"");

WriteLiteral(">\r\n        <div class=\"warehouse-details\">\r\n            <div class=\"warehouse-item" +
"\">\r\n                <div class=\"warehouse-name\" ng-bind=\"warehouse.description || warehouse" +
".name\"></div>\r\n                <div class=\"warehouse-address\">\r\n                    {{wa" +
"rehouse.address1}}<br />\r\n                    {{warehouse.address2}}<br ng-if=\"warehou" +
"se.address2\" />\r\n                    {{warehouse.city}}<span ng-if=\"warehouse.state\">,</s" +
"pan>\r\n                    {{warehouse.state}}<span ng-if=\"warehouse.postalCode\">,</span> {{w" +
"arehouse.postalCode}}<br />\r\n                    {{warehouse.phone}}\r\n                </div" +
">\r\n                <div class=\"warehouse-hours-map\" ng-if=\"warehouse.hours\">\r\n            " +
"        <h4>[% translate \'Hours\' %]</h4>\r\n                    <div ng-bind-html=\"warehouse." +
"hours\"></div>\r\n                </div>\r\n                <a ng-href=\"{{\'http://maps.goog" +
"le.com/maps?daddr=\' + warehouse.address1 + \' \' + warehouse.address2 + \', \' + wareho" +
"use.city + \', \' + warehouse.state + \' \' + warehouse.postalCode}}\" class=\'warehouse-direct" +
"ions\'>[% translate \'Directions\' %]</a>\r\n                <span ng-if=\"warehouse.distanceUnit" +
"OfMeasure === \'0\'\" class=\"warehouse-distance miles\">{{(warehouse.distance).toFixed(2)}} [%" +
" translate \'mi\' %]</span>\r\n                <span ng-if=\"warehouse.distanceUnitOfMeasure === " +
"\'1\'\" class=\"warehouse-distance kilometers\">{{(warehouse.distance * 1.60934).toFixed(2)}} [%" +
" translate \'km\' %]</span>\r\n            </div>\r\n        </div>\r\n    </script>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
