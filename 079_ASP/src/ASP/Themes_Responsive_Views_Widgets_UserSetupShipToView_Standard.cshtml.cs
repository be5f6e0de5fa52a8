#pragma warning disable 1591

namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Utilities;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/UserSetupShipToView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_UserSetupShipToView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_UserSetupShipToView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"UserShipToController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"hide-for-small back-btn\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" class=\"btn tertiary btn-return\"");

WriteLiteral(" ng-href=\"[% urlForPage \'UserSetupPage\' %]?userId={{vm.userProfileId}}\"");

WriteLiteral(">[% translate \'Return to User Setup\' %]</a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-show=\"!vm.saveSuccess && vm.errorMessage\"");

WriteLiteral(" ng-cloak>\r\n            <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-show=\"vm.errorMessage\"");

WriteLiteral(">{{vm.errorMessage}}</span>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"messaging\"");

WriteLiteral(" ng-show=\"vm.saveSuccess\"");

WriteLiteral(" ng-cloak>\r\n            <span>[% translate \'User Created/Updated.\' %]</span>\r\n   " +
"     </div>\r\n        <form");

WriteLiteral(" ng-submit=\"vm.saveShipToCollection()\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" class=\"btn primary btn-save\"");

WriteLiteral(">[% translate \'Save\' %]</button>\r\n                <a");

WriteLiteral(" ng-href=\"[% urlForPage \'UserSetupPage\' %]?userId={{vm.userProfileId}}\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(">[% translate \'Cancel\' %]</a>\r\n            </div>\r\n\r\n            <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(" ng-cloak><span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(">{{vm.pagination.totalItemCount}}</span> <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">records</span></h3>\r\n\r\n            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.search()\"");

WriteLiteral("></braretia-pager>\r\n\r\n            <div");

WriteLiteral(" class=\"overflow-table none\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl tbl-assign-shipto\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <th" +
"");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral("><a");

WriteLiteral(" ng-click=\"vm.sortBy(\'ShipTo\')\"");

WriteLiteral(" ng-class=\"vm.getSortClass(\'ShipTo\')\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral(">[% translate \'Ship To #\' %]</a></th>\r\n                        <th");

WriteLiteral(" class=\"col-city\"");

WriteLiteral("><a");

WriteLiteral(" ng-click=\"vm.sortBy(\'City\')\"");

WriteLiteral(" ng-class=\"vm.getSortClass(\'City\')\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral(">[% translate \'City\' %]</a></th>\r\n                        <th");

WriteLiteral(" class=\"col-state\"");

WriteLiteral("><a");

WriteLiteral(" ng-click=\"vm.sortBy(\'State\')\"");

WriteLiteral(" ng-class=\"vm.getSortClass(\'State\')\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral(">[% translate \'State\' %]</a></th>\r\n                        <th");

WriteLiteral(" class=\"col-street\"");

WriteLiteral("><a");

WriteLiteral(" ng-click=\"vm.sortBy(\'Address\')\"");

WriteLiteral(" ng-class=\"vm.getSortClass(\'Address\')\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral(">[% translate \'Street Address\' %]</a></th>\r\n                    </tr>\r\n      " +
"          </thead>\r\n                <tbody>\r\n                    <tr");

WriteLiteral(" ng-repeat=\"shipTo in vm.userShipToCollection\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"ship-num sto-sto\"");

WriteLiteral(" ng-cloak>{{shipTo.shipToNumber}}</div>\r\n                            <div");

WriteLiteral(" class=\"assign-st sto-assign\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" class=\"input-lbl\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" ng-bind-data-assign=\"shipTo.ShipToNumber\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"shipTo.assign\"");

WriteLiteral(" ng-disabled=\"shipTo.shipToNumber.length === 0\"");

WriteLiteral(" />\r\n                                    [% translate \'Assign\' %]\r\n               " +
"                 </label>\r\n                            </div>\r\n                   " +
"         <div");

WriteLiteral(" class=\"cost-code sto-dcc\"");

WriteLiteral(">\r\n                                <select");

WriteLiteral(" ng-model=\"shipTo.costCode\"");

WriteLiteral(">\r\n                                    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select Cost Code\' %]</option>\r\n                                   " +
" <option");

WriteLiteral(" ng-repeat=\"cc in vm.costCodeCollection\"");

WriteLiteral(" value=\"{{cc.costCode}}\"");

WriteLiteral(" ng-bind=\"cc.costCode\"");

WriteLiteral("></option>\r\n                                </select>\r\n                      " +
"      </div>\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"col-city\"");

WriteLiteral(" ng-cloak>{{shipTo.city}}</td>\r\n                        <td");

WriteLiteral(" class=\"col-state\"");

WriteLiteral(" ng-cloak>{{shipTo.state}}</td>\r\n                        <td");

WriteLiteral(" class=\"col-street\"");

WriteLiteral(" ng-cloak>{{shipTo.address}}</td>\r\n                    </tr>\r\n            " +
"    </tbody>\r\n            </table>\r\n            </div>\r\n\r\n            <braretia-pager" +
"");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.search()\"");

WriteLiteral("></braretia-pager>\r\n\r\n            <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" class=\"btn primary btn-save\"");

WriteLiteral(">[% translate \'Save\' %]</button>\r\n                <a");

WriteLiteral(" ng-href=\"[% urlForPage \'UserSetupPage\' %]?userId={{vm.userProfileId}}\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(">[% translate \'Cancel\' %]</a>\r\n            </div>\r\n\r\n        </form>\r\n   " +
" </div>\r\n</div>");

        }
    }
}

#pragma warning restore 1591
