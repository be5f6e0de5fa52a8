#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Security;
    using Jalnotec;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Websites.Services;
    using Jalnotec.Customers.Services;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces;
    using Jalnotec.ContentLibrary.Models.Widgets;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.InventorySettings;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Providers;
    #line 1 "Themes\Responsive\Views\Widgets\VmiBinsView\Standard.cshtml"
    #line hidden
    using Jalnotec.Core.SystemSetting.Groups.PlatformSettings;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Extensions;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/VmiBinsView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_VmiBinsView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_VmiBinsView_Standard_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("<div");

WriteLiteral(" ng-controller=\"VmiBinsController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral("\r\n    ng-init=\"vm.exportHeaders = [\r\n        \'[% translate \'Product Name\' %]\',\r\n        " +
"\'[% translate \'Part #\' %]\',\r\n        \'[% translate \'My Part #\' %]\',\r\n        \'" +
"[% translate \'Manufacturer Part #\' %]\',\r\n        \'[% translate \'Bin #\' %]\',\r\n  " +
"      \'[% translate \'Min\' %]\',\r\n        \'[% translate \'Max\' %]\',\r\n        " +
"\'[% translate \'Previous Count Date\' %]\',\r\n        \'[% translate \'Previous Count" +
" Quantity\' %]\',\r\n        \'[% translate \'Previous Order\' %]\',\r\n        \'" +
"[% translate \'Image Source URL\' %]\'\r\n        ];vm.vmiBinsPageUrl = \'[% urlForPage \'" +
"VMIBinsPage\' %]\';\"");

WriteLiteral(">\r\n    <div>\r\n        <div");

WriteLiteral(" class=\"row top-actions\"");

WriteLiteral(" ng-if=\"vm.isVmiAdmin\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"columns top-actions-buttons\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.openAddProductModal()\"");

WriteLiteral(" ng-disabled=\"!vm.selectedLocation\"");

WriteLiteral(">[% translate \'Add Product\' %]</button>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"vmi-location-switcher\"");

WriteLiteral(">\r\n            <div>\r\n                <label>[% translate \'Select VMI Location\' %]</labe" +
"l>\r\n                <select");

WriteLiteral(" id=\"vmiLocationList\"");

WriteLiteral(" name=\"vmiLocationList\"");

WriteLiteral("\r\n                        class=\"vmi-location-select\"");

WriteLiteral("\r\n                        ng-change=\"vm.switchLocation()\"");

WriteLiteral("\r\n                        ng-model=\"vm.selectedLocation\"");

WriteLiteral("\r\n                        ng-options=\"location.name for location in vm.vmiLocations\"");

WriteLiteral(" ng-disabled=\"vm.vmiLocations.length < 1 || vm.isUpdateInProgress\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select Location\' %]</option>\r\n                </select>\r\n            </d" +
"iv>\r\n        </div>\r\n        <section");

WriteLiteral(" class=\"accordion search-vmi-bins\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-1\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral(" />\r\n                <label");

WriteLiteral(" for=\"accord-1\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Search\' %]</label>\r\n                <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-product\"");

WriteLiteral(">\r\n                                <label>[% translate \'Search Products\' %]</label>\r\n   " +
"                             <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.searchFilter.filter\"");

WriteLiteral(" />\r\n                            </div>\r\n                        </div>\r\n        " +
"                <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-2\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                                <label>[% translate \'Bin Range\' %]</label>\r\n         " +
"                       <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-bin-from\"");

WriteLiteral(">\r\n                                        <em>[% translate \'From\' %]</em>\r\n            " +
"                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" maxlength=\"25\"");

WriteLiteral(" ng-model=\"vm.searchFilter.binNumberFrom\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <div" +
"");

WriteLiteral(" class=\"small-6 columns search-bin-to\"");

WriteLiteral(">\r\n                                        <em>[% translate \'To_date\' %]</em>\r\n        " +
"                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" maxlength=\"25\"");

WriteLiteral(" ng-model=\"vm.searchFilter.binNumberTo\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div>\r" +
"\n                            </div>\r\n                        </div>\r\n                 " +
"       <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-3\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                                <label>[% translate \'Previous Count Date Range\' %]" +
"</label>\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-date-from\"");

WriteLiteral(">\r\n                                        <em>[% translate \'From\' %]</em>\r\n          " +
"                              <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.previousCountFromDate\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <d" +
"iv");

WriteLiteral(" class=\"small-6 columns search-date-to\"");

WriteLiteral(">\r\n                                        <em>[% translate \'To_date\' %]</em>\r\n       " +
"                                 <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.previousCountToDate\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div>" +
"\r\n                            </div>\r\n                        </div>\r\n               " +
"     </div>\r\n                    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search()\"");

WriteLiteral(">[% translate \'Search\' %]</button>\r\n                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clear()\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                    </div>\r\n                " +
"</article>\r\n            </div>\r\n        </section>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" ng-show=\"vm.vmiBins.length > 0\"");

WriteLiteral(">\r\n\r\n        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n            <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'products\' %]</span>\r\n        </h3>\r\n        <div");

WriteLiteral(" class=\"btn-group\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_vmiLocationDetailsView_import_counts\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary import-btn\"");

WriteLiteral(" ng-click=\"vm.openImportCountModal()\"");

WriteLiteral(">[% translate \'Import Counts\' %]</button>\r\n            <button");

WriteLiteral(" id=\"tst_vmiLocationDetailsView_reorder_products\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary reorder-btn\"");

WriteLiteral(" ng-disabled=\"!vm.isAnyRowSelected() || vm.isUpdateInProgress\"");

WriteLiteral("  ng-click=\"vm.reorderSelected()\"");

WriteLiteral(">[% translate \'Reorder Selected\' %]</button>\r\n            <button");

WriteLiteral(" id=\"tst_vmiLocationDetailsView_export_products\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary export-btn\"");

WriteLiteral(" ng-disabled=\"!vm.isAnyRowSelected()\"");

WriteLiteral(" ng-click=\"vm.exportSelected()\"");

WriteLiteral(">[% translate \'Export Selected\' %]</button>\r\n            <button");

WriteLiteral(" id=\"tst_vmiLocationDetailsView_exportAll_products\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary export-all-btn\"");

WriteLiteral(" ng-click=\"vm.exportAll()\"");

WriteLiteral(">[% translate \'Export All\' %]</button>\r\n            <button");

WriteLiteral(" ng-if=\"vm.isVmiAdmin\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary btn-delete\"");

WriteLiteral(" ng-disabled=\"!vm.isAnyRowSelected()\"");

WriteLiteral(" ng-click=\"vm.deleteVmiBins()\"");

WriteLiteral(">[% translate \'Delete\' %]</button>\r\n        </div>\r\n\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getVmiBins()\"");

WriteLiteral("></braretia-pager>\r\n\r\n        <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <tbody>\r\n                    <tr>\r\n                        <th");

WriteLiteral(" class=\"col-check\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.allSelected\"");

WriteLiteral(" ng-click=\"vm.selectAll()\"");

WriteLiteral(" />\r\n                            </span>\r\n                        </th>\r\n               " +
"         <th");

WriteLiteral(" class=\"col-productName\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\':vm. searchFilter.sort === \'produc" +
"t.shortDescription\', \'sort-descending\': vm.searchFilter.sort === \'product.shortDes" +
"cription DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'product.shortDescription" +
"\')\"");

WriteLiteral(">\r\n                                [% translate \'Product Name\' %]\r\n                 " +
"           </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-part\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'" +
"product.erpNumber\', \'sort-descending\': vm.searchFilter.sort === \'product.erpNumbe" +
"r DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'product.erpNumber\')\"");

WriteLiteral(">\r\n                                [% translate \'Part #\' %]\r\n                        " +
"    </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-manufacture\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'" +
"product.manufacturerItem\', \'sort-descending\': vm.searchFilter.sort === \'product.ma" +
"nufacturerItem DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'product.manufacturerItem" +
"\')\"");

WriteLiteral(">\r\n                                [% translate \'Manufacture #\' %]\r\n                 " +
"           </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-customerName\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'" +
"product.customerName\', \'sort-descending\': vm.searchFilter.sort === \'product.custo" +
"merName DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'product.customerName\')\"" +
">\r\n                                [% translate \'My Part #\' %]\r\n                            </" +
"a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-bin\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'bi" +
"nNumber\', \'sort-descending\': vm.searchFilter.sort === \'binNumber DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'binNumber\')\"");

WriteLiteral(">\r\n                                [% translate \'Bin #\' %]\r\n                            </a" +
">\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-minimumQty\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'mi" +
"nimumQty\', \'sort-descending\': vm.searchFilter.sort === \'minimumQty DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'minimumQty\')\"");

WriteLiteral(">\r\n                                [% translate \'Min\' %]\r\n                            </a" +
">\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-maximumQty\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'ma" +
"ximumQty\', \'sort-descending\': vm.searchFilter.sort === \'maximumQty DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'maximumQty\')\"");

WriteLiteral(">\r\n                                [% translate \'Max\' %]\r\n                            </a" +
">\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-lastCountQty\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'la" +
"stCountQty\', \'sort-descending\': vm.searchFilter.sort === \'lastCountQty DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'lastCountQty\')\"");

WriteLiteral(">\r\n                                [% translate \'Current QTY\' %]\r\n                   " +
"         </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-previousCountDate\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'pr" +
"eviousCountDate\', \'sort-descending\': vm.searchFilter.sort === \'previousCountDate " +
"DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'previousCountDate\')\"");

WriteLiteral(">\r\n                                [% translate \'Prev. Count Date\' %]\r\n                " +
"            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-previousCountQty\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'pr" +
"eviousCountQty\', \'sort-descending\': vm.searchFilter.sort === \'previousCountQty DE" +
"SC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'previousCountQty\')\"");

WriteLiteral(">\r\n                                [% translate \'Prev. Count QTY\' %]\r\n                " +
"            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-previousOrder\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'la" +
"stOrderLineId\', \'sort-descending\': vm.searchFilter.sort === \'lastOrderLineId DESC" +
"\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'lastOrderLineId\')\"");

WriteLiteral(">\r\n                                [% translate \'Previous Order\' %]\r\n                  " +
"          </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(">\r\n                           [% translate \'Actions\' %]\r\n                        </t" +
"h>\r\n                    </tr>\r\n                    <tr");

WriteLiteral(" ng-repeat=\"vmiBin in vm.vmiBins\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-check\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.isSelected[vmiBin.id]\"");

WriteLiteral(" ng-click=\"vm.select(vmiBin.id)\"");

WriteLiteral(" />\r\n                            </span>\r\n                        </td>\r\n                " +
"        <td");

WriteLiteral(" class=\"col-productName\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" ng-href=\"[% urlForPage \'VmiBinDetailsPage\' %]?locationId={{vm.locationId}}&id={{vmiBi" +
"n.id}}\"");

WriteLiteral(" ng-bind=\"vmiBin.product.shortDescription\"");

WriteLiteral("></a>\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"col-part\"");

WriteLiteral(" ng-bind=\"vmiBin.product.erpNumber\"");

WriteLiteral(">></td>\r\n                        <td");

WriteLiteral(" class=\"col-manufacture\"");

WriteLiteral(" ng-bind=\"vmiBin.product.manufacturerItem\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-customerName\"");

WriteLiteral(" ng-bind=\"vmiBin.product.customerName\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-bin\"");

WriteLiteral(" ng-bind=\"vmiBin.binNumber\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-minimumQty\"");

WriteLiteral(" ng-bind=\"vmiBin.minimumQty\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-maximumQty\"");

WriteLiteral(" ng-bind=\"vmiBin.maximumQty\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-lastCountQty\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"numerictextbox\"");

WriteLiteral(" ng-model=\"vmiBin.lastCountQty\"");

WriteLiteral(" ng-change=\"vm.updateCurrentQty(vmiBin, {{vmiBin.lastCountQty}})\"");

WriteLiteral(" ng-model-options=\"{ updateOn: \'blur\' }\"");

WriteLiteral(" ng-disabled=\"vm.isUpdateInProgress\"");

WriteLiteral("/>\r\n                            <div");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                              <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-show=\"vmiBin.updateVmiCountFailed\"");

WriteLiteral(" ng-bind=\"vmiBin.updateVmiCountFailed\"");

WriteLiteral("></span>\r\n                            </div>\r\n                        </td>\r\n   " +
"                     <td");

WriteLiteral(" class=\"col-previousCountDate\"");

WriteLiteral(" ng-bind=\"vmiBin.previousCountDate | date:\'shortDate\'\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-previousCountQty\"");

WriteLiteral(" ng-bind=\"vmiBin.previousCountQty\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-previousOrder\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" ng-href=\"[% urlForPage \'OrderDetailPage\' %]?orderNumber={{ vmiBin.lastOrderErpOrderNum" +
"ber || vmiBin.lastOrderWebOrderNumber }}&isVmiOrder=true\"");

WriteLiteral(">\r\n                                {{ vmiBin.lastOrderErpOrderNumber || vmiBin.lastO" +
"rderWebOrderNumber }}\r\n                            </a>\r\n                        </td>\r\n    " +
"                    <td");

WriteLiteral(" class=\"col-edit\"");

WriteLiteral("><a");

WriteLiteral(" disabled=\"vm.isUpdateInProgress\"");

WriteLiteral(" ng-click=\"vm.reorder(vmiBin)\"");

WriteLiteral(">[% translate \'Reorder\' %]</a></td>\r\n                    </tr>\r\n                <" +
"/tbody>\r\n            </table>\r\n        </div>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getVmiBins()\"");

WriteLiteral("></braretia-pager>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-show=\"vm.vmiBins.length === 0 || vm.failedToLoadVmiBins\"");

WriteLiteral(">\r\n        <h3>[% translate \'No products found\' %].</h3>\r\n    </div>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Vmi-DeleteVmiBinsModal\"");

WriteLiteral(">\r\n    [% partialView \'Vmi-DeleteVmiBinsModal\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Vmi-VmiBinModal\"");

WriteLiteral(">\r\n    [% partialView \'Vmi-VmiBinModal\' %]\r\n</script>");

        }
    }
}
#pragma warning restore 1591
