namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/VmiLocationsView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_VmiLocationsView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        #line hidden
        public _Themes_Responsive_Views_Widgets_VmiLocationsView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"VmiLocationsController as vm\"");

WriteLiteral(" ng-init=\"vm.exportHeaders = [\r\n                                \'[% translate \'Customer ID\' %]\'" +
",\r\n                                \'[% translate \'Location Name\' %]\',\r\n                          " +
"      \'[% translate \'Use Bins\' %]\',\r\n                                \'[% translate \'Primary L" +
"ocation\' %]\',\r\n                                \'[% translate \'Label\' %]\'\r\n                      " +
"      ];\r\n                    vm.vmiLocationDetailsUrl =\'[% urlForPage \'VMILocationDetailsP" +
"age\' %]\';\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"row top-actions\"");

WriteLiteral(" ng-if=\"vm.isVmiAdmin\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"columns top-actions-buttons\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_vmiLocationsView_addBtn\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary add-btn\"");

WriteLiteral(" ng-click=\"vm.openAddPopup()\"");

WriteLiteral(">[% translate \'Add Location\' %]</button>\r\n        </div>\r\n    </div>\r\n    <form>\r\n  " +
"      <section");

WriteLiteral(" class=\"accordion search-vmi-locations\"");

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

WriteLiteral(" class=\"columns search-col-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-total\"");

WriteLiteral(">\r\n                                <label>[% translate \'Search Locations\' %]</label" +
">\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-12 columns\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"VmiLocation\"");

WriteLiteral(" id=\"VmiLocation\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" placeholder=\"[% translate \'Search locations\' %]\"");

WriteLiteral(" ng-model=\"vm.searchFilter\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div" +
">\r\n                            </div>\r\n                        </div>\r\n        " +
"            </div>\r\n                    <div");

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
"</article>\r\n            </div>\r\n        </section>\r\n    </form>\r\n    <div");

WriteLiteral(" class=\"vmi-location-table\"");

WriteLiteral(" ng-show=\"vm.savedLocations.length > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n            <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n                <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'locations\' %]</span>\r\n            </h3>\r\n            <div");

WriteLiteral(" class=\"btn-group\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" id=\"tst_vmiLocationsView_export\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary export-btn\"");

WriteLiteral(" ng-disabled=\"vm.checkedLocationsCount === 0\"");

WriteLiteral(" ng-click=\"vm.exportSelected()\"");

WriteLiteral(">[% translate \'Export Selected\' %]</button>\r\n                <button");

WriteLiteral(" id=\"tst_vmiLocationsView_exportAll\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary export-all-btn\"");

WriteLiteral(" ng-click=\"vm.exportAll()\"");

WriteLiteral(">[% translate \'Export All\' %]</button>\r\n                <button");

WriteLiteral(" ng-if=\"vm.isVmiAdmin\"");

WriteLiteral(" id=\"tst_vmiLocationsView_delete\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary delete-btn\"");

WriteLiteral(" ng-disabled=\"vm.checkedLocationsCount === 0\"");

WriteLiteral(" ng-click=\"vm.deleteVmiLocations()\"");

WriteLiteral(">[% translate \'Delete\' %]</button>\r\n            </div>\r\n        </div>\r\n        <is" +
"c-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getLocations()\"");

WriteLiteral("></braretia-pager>\r\n        <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <th");

WriteLiteral(" class=\"col-select\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"vm.allSelected\"");

WriteLiteral("\r\n                                       ng-click=\"vm.toggleSelectedAll()\"");

WriteLiteral(" />\r\n                            </span>\r\n                        </th>\r\n            " +
"            <th");

WriteLiteral(" class=\"col-name\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral(" id=\"tst_myaccount_vmi_locations_sort_name\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.sort === \'Name\', \'sort-des" +
"cending\': vm.sort === \'Name DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'Name\')\"");

WriteLiteral(">\r\n                                [% translate \'Location Name\' %]\r\n                  " +
"          </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral(" id=\"tst_myaccount_vmi_locations_sort_address\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.sort === \'Customer.Customer" +
"Sequence, Customer.CustomerNumber\', \'sort-descending\': vm.sort === \'Customer.CustomerSe" +
"quence DESC, Customer.CustomerNumber DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'Customer.CustomerSequence, Cus" +
"tomer.CustomerNumber\')\"");

WriteLiteral(">\r\n                                [% translate \'Ship To Address\' %]\r\n              " +
"              </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-actions\"");

WriteLiteral(" ng-if=\"vm.isVmiAdmin\"");

WriteLiteral(">\r\n                            [% translate \'Actions\' %]\r\n                        </" +
"th>\r\n                    </tr>\r\n                </thead>\r\n                <tbody>\r\n             " +
"       <tr");

WriteLiteral(" id=\"tst_vmiLocationsPage_location\"");

WriteLiteral(" ng-repeat=\"location in vm.savedLocations\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-select\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"vm.isLocationChecked(location.id)\"");

WriteLiteral("\r\n                                       ng-click=\"vm.toggleSelected(location)\"");

WriteLiteral(" />\r\n                            </span>\r\n                        </td>\r\n               " +
"         <td");

WriteLiteral(" class=\"col-name-value\"");

WriteLiteral("><a");

WriteLiteral(" id=\"tst_vmiLocationDetailsView_link_{{location.id}}\"");

WriteLiteral(" ng-href=\"{{::vm.vmiLocationDetailsUrl}}?id={{::location.id}}\"");

WriteLiteral(">{{ location.name }}</a></td>\r\n                        <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-bind=\"location.customerLabel\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-edit\"");

WriteLiteral(" ng-if=\"vm.isVmiAdmin\"");

WriteLiteral("><a");

WriteLiteral(" ng-click=\"vm.openEditPopup(location)\"");

WriteLiteral(">[% translate \'Edit\' %]</a></td>\r\n                    </tr>\r\n                </" +
"tbody>\r\n            </table>\r\n        </div>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" update-data=\"vm.getLocations()\"");

WriteLiteral("></braretia-pager>\r\n    </div>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Vmi-DeleteLocationPopup\"");

WriteLiteral(">\r\n    [% partialView \'Vmi-DeleteLocationPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-VmiLocationPopup\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-VmiLocationPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-VmiLocationImportPopup\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-VmiLocationImportPopup\' %] \r\n</script>");

        }
    }
}
#pragma warning restore 1591
